/*
 * Runs the 2D-to-3D conversion command from a drawing. It checks that the active document is a
 * drawing, lets the user pick a part in a modal dialog, then opens a modeless ConvertMenu. The
 * menu's CommandFinished is relayed as this object's own event, so callers get one finish signal
 * on every early exit or when the menu closes. Dispose only unhooks that relay.
 */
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
        /// <summary>
        /// Holds the open menu between Run and Dispose; null when no menu is open.
        /// </summary>
        ConvertMenu menu;
        public static string APP_NAME=Resources.APP_NAME;

        public event CommandFinishedEventHandler CommandFinished;

        public Convert2Dto3D(SW.SldWorks _swApp)
        {
            swApp = _swApp;
        }

        public void Dispose()
        {
            if (menu != null)
            {
                // A new delegate instance still removes the earlier one, because delegate equality
                // compares target and method.
                menu.CommandFinished -= new CommandFinishedEventHandler(menu_CommandFinished);
                menu = null;
            }
        }

        /// <summary>
        /// Shows the part choice, then the convert menu (modeless). CommandFinished is raised when
        /// the menu closes, or at once when nothing is started.
        /// </summary>
        /// <returns>true when the menu is shown</returns>
        public bool Run()
        {
            SW.ModelDoc2 swModel = swApp.ActiveDoc;
            // With no active document, the null check comes first, so GetType is never called on
            // null.
            if (swModel == null || swModel.GetType() != (int)SolidWorks.Interop.swconst.swDocumentTypes_e.swDocDRAWING)
            {
                BRIVIMEX.ES.SWAT.Common.Message.ShowErrorMessage(APP_NAME, BRIVIMEX.ES.SWAT.Common.Message.NOT_DRAW_DOCUMENT);
                OnCommandFinished(EventArgs.Empty);
                return false;
            }

            using (SelectPartDoc select = new SelectPartDoc())
            {
                if (select.ShowDialog() != DialogResult.OK)
                {
                    OnCommandFinished(EventArgs.Empty);
                    return false;
                }
                // The menu is built inside the using block so the dialog's properties are read
                // before the dialog is disposed.
                menu = new ConvertMenu(swApp, select.PartDocKbn, select.OpenFileName);
            }

            // The menu disposes itself when the part file is in use.
            if (menu.IsDisposed)
            {
                menu = null;
                OnCommandFinished(EventArgs.Empty);
                return false;
            }
            // The handler is attached only after the disposed check, so a menu that closed itself
            // never gets a handler.
            menu.CommandFinished += new CommandFinishedEventHandler(menu_CommandFinished);
            menu.Show();
            return true;
        }

        void menu_CommandFinished(object sender, EventArgs e)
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
