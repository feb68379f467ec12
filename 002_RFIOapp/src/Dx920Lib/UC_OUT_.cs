namespace Dx920Lib
{
    /// <summary>
    /// OUT端子の状態表示ランプ（UC_IN_ と同じ点灯表示で、表示は "OUT"）
    /// </summary>
    public class UC_OUT_ : UC_IN_
    {
        public UC_OUT_()
        {
            this.label1.Text = "OUT";
            this.Name = "UC_OUT_";
        }
    }
}
