/*
 * Builds folder paths under the root of the drive holding Program Files and creates any folder
 * that does not exist yet. The constructor makes a company folder with a product folder inside it
 * and keeps that path. CreateCommandFolder then adds one subfolder per command, named from the
 * enum value, and returns its full path.
 */
using System;
using System.IO;

namespace BRIVIMEX.ES.SWAT
{
    public class AppFolder
    {
        /********************************************
         * フォルダを作成します
         ********************************************/
        const string COMPANY_NAME = "Selnevel IT Solutions";
        const string APP_NAME = "SWAT";
        const string COMMAND_NAME1 = "ConditionalSuppress";
        const string COMMAND_NAME2 = "CreateTechnicalDocument";
        const string COMMAND_NAME3 = "LicenseCounterforFNL";
        const string COMMAND_NAME4 = "LicenseCounter";

        public enum SWATCommand
        {
            ConditionalSuppress,
            CreateTechnicalDocument,
            LicenseCounterforFNL,
            LicenseCounter
        };

        /// <summary>
        /// Product folder path, set only by the constructor and used as the parent of every command
        /// folder.
        /// </summary>
        private string baseFolder;

        public AppFolder()
        {
            //Windowsのドライブ取得
            baseFolder = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));
            // GetPathRoot keeps the trailing separator, so for example "C:\" plus the company name
            // gives "C:\<company>" without adding a separator.
            baseFolder += COMPANY_NAME;
            if (!Directory.Exists(baseFolder))
            {
                Directory.CreateDirectory(baseFolder);
            }
            // The company path has no trailing separator, so one is added here.
            baseFolder += "\\" + APP_NAME;
            if (!Directory.Exists(baseFolder))
            {
                Directory.CreateDirectory(baseFolder);
            }
        }

        /// <summary>
        /// Returns the same path on repeated calls, creating the folder only the first time.
        /// </summary>
        public string CreateCommandFolder(SWATCommand commnad)
        {
            string newFolder = "";

            //指定したコマンドのフォルダを作成する
            switch (commnad)
            {
                case SWATCommand.ConditionalSuppress:
                    newFolder = COMMAND_NAME1;
                    break;
                case SWATCommand.CreateTechnicalDocument:
                    newFolder = COMMAND_NAME2;
                    break;
                case SWATCommand.LicenseCounterforFNL:
                    newFolder = COMMAND_NAME3;
                    break;
                case SWATCommand.LicenseCounter:
                    newFolder = COMMAND_NAME4;
                    break;
            }
            // An enum value outside the four cases leaves the name empty, so the result is the
            // product folder path with a trailing separator.
            newFolder = baseFolder + "\\" + newFolder;
            if (!Directory.Exists(newFolder))
            {
                Directory.CreateDirectory(newFolder);
            }
            return newFolder;
        }

    }
}
