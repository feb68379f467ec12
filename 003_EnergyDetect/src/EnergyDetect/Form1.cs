/*
 * Adds a FormEnergyDetect to panel p_ED when this form loads and shows it, passing it the shared
 * Class_ComIF instance and the value 1.
 */
using System;
using System.Windows.Forms;
using Wireless232c_SetupTool;

namespace EnergyDetect
{
    public partial class Form1 : Form
    {
        Class_ComIF ComIF_Main = new Class_ComIF();
        FormEnergyDetect fed;
        public Form1()
        {
            InitializeComponent();
            this.Load += new EventHandler(Form1_Load);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            FormEnergyDetect fed = new FormEnergyDetect(ComIF_Main, 1);
            p_ED.Controls.Add(fed);
            fed.Show();
        }
    }
}
