using System.Drawing;

namespace ImmunochromatoReaderPro
{
  internal class WindPositionManager
  {
    private int NextOffSet;
    private int NextOffSetX;
    private int baseOffset;
    private int baseOffsetX;
    private int Disph;
    private int Dispw;
    private int Form2Counter;
    private Size FormSize;

    public int NewY { get; set; }

    public int NewX { get; set; }

    public WindPositionManager(Size fmsize, Size dispsize, int Xoffset, int Yoffset)
    {
      this.FormSize = fmsize;
#if DEBUG
      System.Diagnostics.Debug.WriteLine("Class初期化幅 = {0}", this.FormSize.Width);
      System.Diagnostics.Debug.WriteLine("Class初期化Y高さ = {0}", this.FormSize.Height);
#endif
      this.Disph = dispsize.Height;
      this.Dispw = dispsize.Width;
      this.baseOffset = Yoffset;
      this.baseOffsetX = Xoffset;
    }

    public void CalcPosition(Form1 fm1)
    {
#if DEBUG
      System.Diagnostics.Debug.WriteLine("Classフォーム1 X座標 Y座標 = {0} {1}", fm1.Left, fm1.Top);
      System.Diagnostics.Debug.WriteLine("Classフォーム1の横幅 高さ = {0} {1}", fm1.Width, fm1.Height);
#endif
      this.NewX = fm1.Left + fm1.Width + this.NextOffSetX;
      ++this.Form2Counter;
      this.NewY = fm1.Top + this.NextOffSet;
      this.NextOffSet += this.baseOffset;
      System.Diagnostics.Debug.WriteLine("WindPositionManager NewXY座標 = {0} {1}", this.NewX, this.NewY);
      if (fm1.Top + this.NextOffSet + 2 * this.baseOffset > this.Disph)
      {
#if DEBUG
        System.Diagnostics.Debug.WriteLine("Class Yの上限、次の列 {0} {1}", fm1.Top + this.NextOffSet + 2 * this.baseOffset, this.Disph);
#endif
        this.NextOffSet = 0;
        this.NextOffSetX += this.baseOffsetX;
        if (this.NextOffSetX + 2 * this.FormSize.Width > this.Dispw)
        {
#if DEBUG
          System.Diagnostics.Debug.WriteLine("Class Xの上限、元に戻る");
#endif
          this.NextOffSetX = 0;
        }
        else
        {
#if DEBUG
          System.Diagnostics.Debug.WriteLine("X判断指標 Dispw {0} {1}", this.NextOffSetX + 2 * this.FormSize.Width, this.Dispw);
#endif
        }
      }
      else
      {
#if DEBUG
        System.Diagnostics.Debug.WriteLine("Class Yセーフ {0}: {1} 個目", fm1.Top + this.NextOffSet + 2 * this.baseOffset, this.Form2Counter);
#endif
      }
      if (this.NewX > this.Dispw)
      {
#if DEBUG
        System.Diagnostics.Debug.WriteLine("X表示エリア外");
#endif
        this.NewX = this.Dispw - 30;
      }
      if (this.NewY > this.Disph)
      {
#if DEBUG
        System.Diagnostics.Debug.WriteLine("Y表示エリア外");
#endif
      }
    }

    public void ResetParam()
    {
      this.NextOffSet = 0;
      this.NextOffSetX = 0;
    }
  }
}
