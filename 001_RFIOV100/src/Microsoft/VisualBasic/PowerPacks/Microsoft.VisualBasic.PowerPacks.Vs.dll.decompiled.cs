/*
 * Event argument types, a control collection that accepts only DataRepeaterItem children, and
 * binding classes that copy values between a property on a control inside a repeater item and
 * either a data row or handler events. ReadValue moves data into the control through GetData and
 * PushDataIntoControl. Edits go back through Control_ValueChanged or Control_Validating, then
 * WriteValue, PullDataFromControl and SetData. Every read or write failure is reported through the
 * repeater's RaiseDataError instead of being thrown. The repeater's Displaying flag and the item's
 * Editing flag decide when a control change is written back.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Microsoft.VisualBasic.CompilerServices;

namespace Microsoft.VisualBasic.PowerPacks
{
	/// <summary>
	/// Carries the single repeater item an item-level event concerns.
	/// </summary>
	public class DataRepeaterItemEventArgs : EventArgs
	{
		private DataRepeaterItem m_DataRepeaterItem;

		public DataRepeaterItem DataRepeaterItem
		{
			get
			{
				return m_DataRepeaterItem;
			}
		}

		public DataRepeaterItemEventArgs(DataRepeaterItem item)
		{
			m_DataRepeaterItem = item;
		}
	}
	/// <summary>
	/// Describes a block of items by starting index and count.
	/// </summary>
	public class DataRepeaterAddRemoveItemsEventArgs : EventArgs
	{
		private int m_ItemIndex;

		private int m_ItemCount;

		public int ItemIndex
		{
			get
			{
				return m_ItemIndex;
			}
		}

		public int ItemCount
		{
			get
			{
				return m_ItemCount;
			}
		}

		public DataRepeaterAddRemoveItemsEventArgs(int index, int count)
		{
			m_ItemIndex = index;
			m_ItemCount = count;
		}
	}
	/// <summary>
	/// Same index and count as DataRepeaterAddRemoveItemsEventArgs, plus the inherited Cancel flag.
	/// </summary>
	public class DataRepeaterAddRemoveItemsCancelEventArgs : CancelEventArgs
	{
		private int m_ItemIndex;

		private int m_ItemCount;

		public int ItemIndex
		{
			get
			{
				return m_ItemIndex;
			}
		}

		public int ItemCount
		{
			get
			{
				return m_ItemCount;
			}
		}

		public DataRepeaterAddRemoveItemsCancelEventArgs(int index, int count)
		{
			m_ItemIndex = index;
			m_ItemCount = count;
		}
	}
	/// <summary>
	/// Handlers read ItemIndex, Control and PropertyName to locate a value, and may replace Value.
	/// VirtualDataRepeaterBinding returns that replacement as the data for the control.
	/// </summary>
	public class DataRepeaterItemValueEventArgs : EventArgs
	{
		private int m_ItemIndex;

		private Control m_Control;

		private string m_PropertyName;

		private object m_Value;

		public int ItemIndex
		{
			get
			{
				return m_ItemIndex;
			}
		}

		public Control Control
		{
			get
			{
				return m_Control;
			}
		}

		public string PropertyName
		{
			get
			{
				return m_PropertyName;
			}
		}

		public object Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				// GetObjectValue boxes a fresh copy of a boxed value type, so a handler's later
				// change to a mutable struct does not alter the stored value.
				m_Value = RuntimeHelpers.GetObjectValue(value);
			}
		}

		public DataRepeaterItemValueEventArgs(int itemIndex, Control control, string propertyName, object value)
		{
			m_ItemIndex = itemIndex;
			m_Control = control;
			m_PropertyName = propertyName;
			m_Value = RuntimeHelpers.GetObjectValue(value);
		}
	}
	/// <summary>
	/// ThrowException is the only member handlers can change; the exception, control and property
	/// stay fixed at construction.
	/// </summary>
	public class DataRepeaterDataErrorEventArgs : EventArgs
	{
		private DataRepeaterItem m_DataRepeaterItem;

		private Control m_Control;

		private string m_PropertyName;

		private Exception m_Exception;

		private bool m_ThrowException;

		public DataRepeaterItem DataRepeaterItem
		{
			get
			{
				return m_DataRepeaterItem;
			}
		}

		public Control Control
		{
			get
			{
				return m_Control;
			}
		}

		public string PropertyName
		{
			get
			{
				return m_PropertyName;
			}
		}

		public Exception Exception
		{
			get
			{
				return m_Exception;
			}
		}

		public bool ThrowException
		{
			get
			{
				return m_ThrowException;
			}
			set
			{
				m_ThrowException = value;
			}
		}

		public DataRepeaterDataErrorEventArgs(DataRepeaterItem item, Control control, string prop, Exception ex)
		{
			m_DataRepeaterItem = item;
			m_Control = control;
			m_PropertyName = prop;
			m_Exception = ex;
		}
	}
	/// <summary>
	/// Source is fixed; handlers may supply Target and set Handled.
	/// </summary>
	public class DataRepeaterItemCloneEventArgs : EventArgs
	{
		private DataRepeaterItem m_Source;

		private DataRepeaterItem m_Target;

		private bool m_Handled;

		public DataRepeaterItem Source
		{
			get
			{
				return m_Source;
			}
		}

		public DataRepeaterItem Target
		{
			get
			{
				return m_Target;
			}
			set
			{
				m_Target = value;
			}
		}

		public bool Handled
		{
			get
			{
				return m_Handled;
			}
			set
			{
				m_Handled = value;
			}
		}

		public DataRepeaterItemCloneEventArgs(DataRepeaterItem source)
		{
			m_Source = source;
		}
	}
	/// <summary>
	/// Keeps the repeater's child list limited to items.
	/// </summary>
	internal class DataRepeaterControlCollection : Control.ControlCollection
	{
		public DataRepeaterControlCollection(Control owner)
			: base(owner)
		{
		}

		public override void Add(Control value)
		{
			// Any other control type is rejected with a localized message, so every child can be
			// treated as a DataRepeaterItem.
			if (!(value is DataRepeaterItem))
			{
				throw new ArgumentException(DataRepeaterSR.GetString("DataRepeaterArgumentExceptionCannotAddControlToDataRepeater"));
			}
			base.Add(value);
		}
	}
	/// <summary>
	/// Mutable bag used to collect the control, property, field, repeater and item before a binding
	/// is built from it.
	/// </summary>
	internal class DataRepeaterBindingInfo
	{
		private Control m_Control;

		private string m_PropertyName;

		private string m_BindingField;

		private DataRepeater m_DataRepeater;

		private DataRepeaterItem m_DataRepeaterItem;

		public Control Control
		{
			get
			{
				return m_Control;
			}
			set
			{
				m_Control = value;
			}
		}

		public string PropertyName
		{
			get
			{
				return m_PropertyName;
			}
			set
			{
				m_PropertyName = value;
			}
		}

		public string BindingField
		{
			get
			{
				return m_BindingField;
			}
			set
			{
				m_BindingField = value;
			}
		}

		public DataRepeater DataRepeater
		{
			get
			{
				return m_DataRepeater;
			}
			set
			{
				m_DataRepeater = value;
			}
		}

		public DataRepeaterItem DataRepeaterItem
		{
			get
			{
				return m_DataRepeaterItem;
			}
			set
			{
				m_DataRepeaterItem = value;
			}
		}
	}
	/// <summary>
	/// Links one control property in one item to one data field, with GetData and SetData supplied
	/// by subclasses.
	/// </summary>
	internal abstract class DataRepeaterBindingBase
	{
		protected Control m_Control;

		protected string m_PropertyName;

		protected string m_BindingField;

		protected DataRepeater m_DataRepeater;

		protected DataRepeaterItem m_DataRepeaterItem;

		public Control Control
		{
			get
			{
				return m_Control;
			}
		}

		public string PropertyName
		{
			get
			{
				return m_PropertyName;
			}
		}

		public string BindingField
		{
			get
			{
				return m_BindingField;
			}
		}

		/// <summary>
		/// Values are copied from bindingInfo, so later changes to that object do not affect this
		/// binding.
		/// </summary>
		public DataRepeaterBindingBase(DataRepeaterBindingInfo bindingInfo)
		{
			Control controlUnderlyingObject = bindingInfo.Control;
			m_Control = controlUnderlyingObject;
			m_PropertyName = bindingInfo.PropertyName;
			m_BindingField = bindingInfo.BindingField;
			m_DataRepeater = bindingInfo.DataRepeater;
			m_DataRepeaterItem = bindingInfo.DataRepeaterItem;
			// The change handler is attached only if the property exists on the control;
			// Validating is hooked unconditionally.
			PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(m_Control).Find(this.PropertyName, false);
			if (propertyDescriptor != null)
			{
				propertyDescriptor.AddValueChanged(m_Control, Control_ValueChanged);
			}
			m_Control.Validating += Control_Validating;
		}

		protected abstract object GetData();

		protected abstract void SetData(object data);

		/// <summary>
		/// A null or DBNull result resets the control property rather than assigning it; any
		/// failure is raised as a data error and not rethrown.
		/// </summary>
		public void ReadValue()
		{
			try
			{
				object obj = RuntimeHelpers.GetObjectValue(GetData());
				PushDataIntoControl(m_Control, this.PropertyName, obj);
				return;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DataRepeaterDataErrorEventArgs args = new DataRepeaterDataErrorEventArgs(m_DataRepeaterItem, m_Control, PropertyName, ex);
				m_DataRepeater.RaiseDataError(args);
				ProjectData.ClearProjectError();
				return;
			}
		}

		/// <summary>
		/// Errors in reading the control or in SetData are both caught here and passed to
		/// RaiseDataError.
		/// </summary>
		public void WriteValue()
		{
			try
			{
				object data = RuntimeHelpers.GetObjectValue(PullDataFromControl(Control, PropertyName));
				SetData(RuntimeHelpers.GetObjectValue(data));
				return;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DataRepeaterDataErrorEventArgs args = new DataRepeaterDataErrorEventArgs(m_DataRepeaterItem, m_Control, PropertyName, ex);
				m_DataRepeater.RaiseDataError(args);
				ProjectData.ClearProjectError();
				return;
			}
		}

		/// <summary>
		/// Values pushed in while the repeater is displaying, and changes in items that are not
		/// current, are not written back.
		/// </summary>
		private void Control_ValueChanged(object sender, EventArgs e)
		{
			if (m_DataRepeater.Displaying)
			{
				return;
			}
			if (!m_DataRepeaterItem.IsCurrent)
			{
				return;
			}
			Control c = (Control)sender;
			bool focused = c.Focused;
			// A focused control only marks the item as editing; the write waits for Validating, so
			// partial typing is not committed.
			if (focused)
			{
				m_DataRepeaterItem.Editing = true;
				return;
			}
			// An unfocused change is written immediately, and Editing is cleared afterwards
			// whether or not the write failed.
			try
			{
				m_DataRepeaterItem.Editing = true;
				WriteValue();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DataRepeaterDataErrorEventArgs args = new DataRepeaterDataErrorEventArgs(m_DataRepeaterItem, m_Control, PropertyName, ex);
				m_DataRepeater.RaiseDataError(args);
				ProjectData.ClearProjectError();
			}
			m_DataRepeaterItem.Editing = false;
		}

		/// <summary>
		/// Runs only when a change has been recorded, so leaving an untouched control does nothing.
		/// </summary>
		private void Control_Validating(object sender, CancelEventArgs e)
		{
			if (!m_DataRepeaterItem.Editing)
			{
				return;
			}
			try
			{
				WriteValue();
				m_DataRepeaterItem.Editing = false;
				return;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				// Cancel keeps the control from completing validation when an exception reaches
				// this handler.
				e.Cancel = true;
				DataRepeaterDataErrorEventArgs args = new DataRepeaterDataErrorEventArgs(m_DataRepeaterItem, m_Control, PropertyName, ex);
				m_DataRepeater.RaiseDataError(args);
				ProjectData.ClearProjectError();
				return;
			}
		}

		private static PropertyDescriptor GetPropertyDesc(object obj, string prop)
		{
			PropertyDescriptor result = TypeDescriptor.GetProperties(RuntimeHelpers.GetObjectValue(obj)).Find(prop, false);
			return result;
		}

		/// <summary>
		/// A missing property is skipped silently. A null or DBNull value calls ResetValue, which
		/// returns the property to its default.
		/// </summary>
		private static void PushDataIntoControl(Control ctl, string propertyName, object data)
		{
			PropertyDescriptor propDesc = GetPropertyDesc(ctl, propertyName);
			if (propDesc == null)
			{
				return;
			}
			if (data == null || data == DBNull.Value)
			{
				propDesc.ResetValue(ctl);
			}
			else
			{
				propDesc.SetValue(ctl, RuntimeHelpers.GetObjectValue(data));
			}
		}

		/// <summary>
		/// There is no null check here; a property the control lacks makes GetValue throw, and
		/// WriteValue reports that as a data error.
		/// </summary>
		private static object PullDataFromControl(Control ctl, string propertyName)
		{
			PropertyDescriptor propDesc = GetPropertyDesc(ctl, propertyName);
			object result = propDesc.GetValue(ctl);
			return result;
		}
	}
	/// <summary>
	/// Uses a WinForms Binding only for its null value, format string and Format/Parse handlers;
	/// row access goes through the repeater's DataManager.
	/// </summary>
	internal class DataRepeaterBinding : DataRepeaterBindingBase
	{
		private delegate void ConvertDelegate(ConvertEventArgs e);

		private Binding m_Binding;

		private object m_NullValue;

		private string m_FormatString;

		private DataManager m_DataManager;

		public DataRepeaterBinding(DataRepeaterBindingInfo bindingInfo, Binding binding)
			: base(bindingInfo)
		{
			m_Binding = binding;
			m_NullValue = RuntimeHelpers.GetObjectValue(binding.NullValue);
			m_FormatString = binding.FormatString;
			m_DataManager = (DataManager)m_DataRepeater.DataManager;
		}

		/// <summary>
		/// Reads the field of the row at this item's index. If the field or the control property
		/// cannot be found it returns null, which PushDataIntoControl turns into a reset.
		/// </summary>
		protected override object GetData()
		{
			object objectValue = RuntimeHelpers.GetObjectValue(m_DataManager.GetRow(m_DataRepeaterItem.ItemIndex));
			PropertyDescriptor field = m_DataManager.GetField(this.BindingField);
			PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(this.Control).Find(this.PropertyName, false);
			if (field == null || propertyDescriptor == null)
			{
				return null;
			}
			object data = RuntimeHelpers.GetObjectValue(field.GetValue(RuntimeHelpers.GetObjectValue(objectValue)));
			// The value is formatted toward the control property's type, so a row int can become a
			// string for a Text property.
			object result = RuntimeHelpers.GetObjectValue(FormatObject(RuntimeHelpers.GetObjectValue(data), propertyDescriptor.PropertyType));
			return result;
		}

		/// <summary>
		/// Parses the control value to the field's type before storing it in the row; an unknown
		/// field leaves the row untouched.
		/// </summary>
		protected override void SetData(object data)
		{
			object objectValue = RuntimeHelpers.GetObjectValue(m_DataManager.GetRow(m_DataRepeaterItem.ItemIndex));
			PropertyDescriptor field = m_DataManager.GetField(this.BindingField);
			if (field == null)
			{
				return;
			}
			object source = RuntimeHelpers.GetObjectValue(ParseObject(RuntimeHelpers.GetObjectValue(data), field.PropertyType));
			field.SetValue(RuntimeHelpers.GetObjectValue(objectValue), RuntimeHelpers.GetObjectValue(source));
		}

		/// <summary>
		/// Example: source 5 for target string; if no Format handler changes the value, the
		/// converters for Int32 and String produce the text using m_FormatString. A handler result
		/// equal to the source is treated as unchanged and also falls through to the converters.
		/// </summary>
		private object FormatObject(object source, Type targetType)
		{
			ConvertEventArgs convertEventArgs = new ConvertEventArgs(RuntimeHelpers.GetObjectValue(source), targetType);
			OnFormat(convertEventArgs);
			if (!object.Equals(RuntimeHelpers.GetObjectValue(convertEventArgs.Value), RuntimeHelpers.GetObjectValue(source)))
			{
				return convertEventArgs.Value;
			}
			// For a null source the target type's converter is used for both sides.
			Type type = (source != null) ? source.GetType() : targetType;
			TypeConverter converter = TypeDescriptor.GetConverter(type);
			TypeConverter converter2 = TypeDescriptor.GetConverter(targetType);
			object defaultDataSourceNullValue = RuntimeHelpers.GetObjectValue(Formatter.GetDefaultDataSourceNullValue(null));
			object result = Formatter.FormatObject(RuntimeHelpers.GetObjectValue(source), targetType, converter, converter2, this.m_FormatString, null, RuntimeHelpers.GetObjectValue(this.m_NullValue), RuntimeHelpers.GetObjectValue(defaultDataSourceNullValue));
			return result;
		}

		/// <summary>
		/// Same handler-first rule as FormatObject, but the converter for the target type is passed
		/// first and the source type's converter second.
		/// </summary>
		private object ParseObject(object source, Type targetType)
		{
			ConvertEventArgs convertEventArgs = new ConvertEventArgs(RuntimeHelpers.GetObjectValue(source), targetType);
			OnParse(convertEventArgs);
			if (!object.Equals(RuntimeHelpers.GetObjectValue(convertEventArgs.Value), RuntimeHelpers.GetObjectValue(source)))
			{
				return convertEventArgs.Value;
			}
			Type type = (source != null) ? source.GetType() : targetType;
			TypeConverter converter = TypeDescriptor.GetConverter(targetType);
			TypeConverter converter2 = TypeDescriptor.GetConverter(type);
			object defaultDataSourceNullValue = RuntimeHelpers.GetObjectValue(Formatter.GetDefaultDataSourceNullValue(null));
			object result = Formatter.ParseObject(RuntimeHelpers.GetObjectValue(source), targetType, type, converter, converter2, null, RuntimeHelpers.GetObjectValue(this.m_NullValue), RuntimeHelpers.GetObjectValue(defaultDataSourceNullValue));
			return result;
		}

		private void OnFormat(ConvertEventArgs e)
		{
			OnConvert("OnFormat", e);
		}

		private void OnParse(ConvertEventArgs e)
		{
			OnConvert("OnParse", e);
		}

		/// <summary>
		/// Looks up the Binding's non-public OnFormat or OnParse by name and calls it on m_Binding,
		/// so handlers attached to that Binding's Format and Parse events run for these
		/// conversions. A fresh delegate is built on every call.
		/// </summary>
		private void OnConvert(string methodName, ConvertEventArgs e)
		{
			MethodInfo method = typeof(Binding).GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic);
			ConvertDelegate convertDelegate = (ConvertDelegate)Delegate.CreateDelegate(typeof(ConvertDelegate), m_Binding, method);
			convertDelegate(e);
		}
	}
	/// <summary>
	/// Keeps no data itself; values come from and go to the repeater's ItemValueNeeded and
	/// ItemValuePushed events.
	/// </summary>
	internal class VirtualDataRepeaterBinding : DataRepeaterBindingBase
	{
		private object m_DefaultValue;

		public VirtualDataRepeaterBinding(DataRepeaterBindingInfo bindingInfo, object defaultValue)
			: base(bindingInfo)
		{
			m_DefaultValue = RuntimeHelpers.GetObjectValue(defaultValue);
		}

		/// <summary>
		/// Handlers start from m_DefaultValue; if none sets Value, that default is what the control
		/// receives.
		/// </summary>
		protected override object GetData()
		{
			DataRepeaterItemValueEventArgs dataRepeaterItemValueEventArgs = new DataRepeaterItemValueEventArgs(m_DataRepeaterItem.ItemIndex, m_Control, this.PropertyName, RuntimeHelpers.GetObjectValue(m_DefaultValue));
			m_DataRepeater.RaiseItemValueNeeded(dataRepeaterItemValueEventArgs);
			return dataRepeaterItemValueEventArgs.Value;
		}

		/// <summary>
		/// The control's current value is handed to handlers as Value along with the item index,
		/// control and property name.
		/// </summary>
		protected override void SetData(object data)
		{
			DataRepeaterItemValueEventArgs dataRepeaterItemValueEventArgs = new DataRepeaterItemValueEventArgs(m_DataRepeaterItem.ItemIndex, m_Control, this.PropertyName, RuntimeHelpers.GetObjectValue(data));
			m_DataRepeater.RaiseItemValuePushed(dataRepeaterItemValueEventArgs);
		}
	}
}
