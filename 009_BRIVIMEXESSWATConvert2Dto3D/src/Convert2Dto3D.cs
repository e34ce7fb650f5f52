using System;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Convert2Dto3D.Properties;
using SW = SolidWorks.Interop.sldworks;
using BRIVIMEX.ES.SWAT.Common.DocumentManagement;


namespace BRIVIMEX.ES.SWAT.Convert2Dto3D
{
    public class Convert2Dto3D : IDisposable
    {     
        SW.SldWorks swApp;
        ConvertMenu menu;
        public static string APP_NAME=Resources.APP_NAME;

        public event CommandFinishedEventHandler CommandFinished;

        public Convert2Dto3D(SW.SldWorks _swApp)
        {
            swApp = _swApp;
        }

        public void Dispose()
        {
            // Safe to call repeatedly: menu is cleared after unhooking.
            if (menu != null)
            {
                // Removing with a new delegate works because delegate equality compares target and
                // method, so this unhooks the handler added for this instance's
                // menu_CommandFinished.
                menu.CommandFinished -= new CommandFinishedEventHandler(menu_CommandFinished);
                menu = null;
            }
        }

        void menu_CommandFinished(object sender, EventArgs e)
        {
            OnCommandFinished(e);
        }

        protected void OnCommandFinished(EventArgs e)
        {
            // The null check skips raising when nobody subscribed; the sender becomes this object,
            // not the menu.
            if (CommandFinished != null)
            {
                CommandFinished(this, e);
            }
        }
    }
}
