/*
 * Opens the main form for the active SolidWorks part and relays the form's CommandFinished event
 * to this class's own subscribers. Run first checks for an active part; if the check fails, Run
 * returns false without creating the form. Dispose unhooks the form's event and drops the form
 * reference.
 */
using System;
using BRIVIMEX.ES.SWAT.Sketch3DPoint.Properties;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.Sketch3DPoint
{
  public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

  public class Sketch3DPoint : IDisposable
  {
    public event CommandFinishedEventHandler CommandFinished;

    public const string APP_NAME = "SWAT";
    SldWorks swApp;
    FrmMain FMain;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public Sketch3DPoint(SldWorks _swApp)
    {
      this.swApp = _swApp;
    }

    public void Dispose()
    {
      if (FMain != null)
      {
        FMain.CommandFinished -= FMain_CommandFinished;
        FMain = null;
      }
    }

    public bool Run()
    {
      // アクティブなパートドキュメントのチェック
      if (!ClassCheck.CheckActivePart(swApp))
      {
        // Subscribers are still notified when no form is opened, with null event args.
        OnCommandFinished(null);
        return false;
      }

      FMain = new FrmMain(swApp);
      FMain.CommandFinished += FMain_CommandFinished;
      FMain.Show();

      return true;
    }

    private void FMain_CommandFinished(object sender, EventArgs e)
    {
      OnCommandFinished(e);
    }
    protected void OnCommandFinished(EventArgs e)
    {
      if (CommandFinished != null)
      {
        CommandFinished(this, e);
      }
    }
  }
}
