using SolidWorks.Interop.sldworks;
using System.Windows.Forms;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.EditSimResultFolder
{
    public delegate void CommandFinishedEventHandler(object sender, System.EventArgs e);

    /// <summary>
    /// 결과 폴더 구조 편집 기능을 실행하기 위한 클래스 입니다.
    /// </summary>
    public class EditSimResultFolder
    {
        #region >> Private Constants

        internal const string NAME_COSMOSWORKS = @"CosmosWorks.CosmosWorks";
        internal const string NAME_SIMULATION = @"SldWorks.Simulation";
        
        #endregion

        #region >> Internal Variables

        /// <summary>
        /// Static, so every instance shares the last application passed in, and Dispose or a form
        /// close on any instance clears it for all.
        /// </summary>
        internal static SldWorks sldApp = null;

        #endregion

        #region >> Private Variables

        private FrmMain objForm = null;

        private SldWorks ownApp = null;
        
        #endregion

        #region >> Public Events

        public event CommandFinishedEventHandler CommandFinished = null;
        
        #endregion

        #region >>> EditSimResultFolder Class

        /// <summary>
        /// 클래스를 초기화 합니다.
        /// </summary>
        /// <param name="_swApp">솔리드워크스 어플리케이션 인스턴스</param>
        public EditSimResultFolder(SldWorks _swApp)
        {
            sldApp = _swApp;
            ownApp = _swApp;
        }

        #region >>>> Public Methods

        /// <summary>
        /// 사용된 자원을 해제 합니다.
        /// </summary>
        public void Dispose()
        {
            if (objForm != null)
            {
                objForm = null;
            }

            sldApp = null;
        }

        /// <summary>
        /// 해석 결과 파일 저장 폴저를 변경하기 위한 기능을 실행 합니다.
        /// </summary>
        /// <returns></returns>
        public bool Run()
        {
            sldApp = ownApp;

            if (!CheckEnvironment())
                return false;

            //메인 폼 표시
            objForm = new FrmMain();
            // The form is shown modeless, so Run returns at once and completion is reported only
            // through CommandFinished when the form closes.
            objForm.FormClosed += new FormClosedEventHandler(objForm_FormClosed);

            objForm.Show();

            return true;
        }

        #endregion

        /// <summary>
        /// 폼이 종료될 때 발생하는 이벤트를 처리 합니다.
        /// </summary>
        private void objForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaches the handler so a closed form no longer holds this instance.
            if (sender != null)
            {
                ((Form)sender).FormClosed -= new FormClosedEventHandler(objForm_FormClosed);
            }

            if (CommandFinished != null)
            {
                CommandFinished(this, e);
            }

            // Clears the shared application once the command ends; Run sets it again from this
            // instance before it checks.
            sldApp = null;
        }

        #endregion

        #region >> Functions and Subs

        /// <summary>
        /// 해석 애드인의 동작 가능 여부를 검사 합니다.
        /// </summary>
        internal static bool CheckEnvironment()
        {
            // Refuses while any document is open, so the result folder is only changed with
            // nothing loaded; sldApp must be set by the constructor before this runs.
            if (sldApp.ActiveDoc != null)
            {
                Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_001);
                return false;
            }
            
               // The Simulation add-in is looked up by the program ID the form uses; a null result
               // means it is not loaded and the command stops.
               object _objSim = sldApp.GetAddInObject(NAME_SIMULATION);
          
            if (_objSim == null) 
            {
                Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_002);
                return false;
            }

            return true;
        } 
        #endregion
    }
}
