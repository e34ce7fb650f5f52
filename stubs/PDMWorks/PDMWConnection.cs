// スタンドイン: Workgroup PDM(PDMWorks.Interop.pdmworks)のボールト接続 PDMWConnection。
// ボールトはこのマシン上のフォルダー(設定 HKCU\Software\SolidWorks\Applications\PDMWorks Workgroup の値 VaultFolder)で、
// その中の vault.xml がユーザー、プロジェクト、文書、プロパティ、所有者を持つ。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Microsoft.Win32;

namespace PDMWorks.Interop.pdmworks
{
    public class PDMWConnection
    {
        /// <summary>ボールトのフォルダーを指す設定</summary>
        public const string SettingKey = @"Software\SolidWorks\Applications\PDMWorks Workgroup";
        public const string SettingValue = "VaultFolder";
        public const string StateFile = "vault.xml";

        private string path;
        internal XElement Root;

        /// <summary>ログインしているユーザー名(ログイン前は null)</summary>
        public string UserName { get; private set; }

        /// <summary>設定のボールトへログインする。ボールトがないか、ボールトのユーザーでなければ失敗する</summary>
        public void Login(string userName)
        {
            string folder = null;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingKey))
            {
                if (key != null) folder = key.GetValue(SettingValue) as string;
            }
            if (folder == null || !File.Exists(Path.Combine(folder, StateFile)))
                throw new COMException("Workgroup PDM のボールトに接続できません。");
            path = Path.Combine(folder, StateFile);
            Root = XDocument.Load(path).Root;
            if (!Root.Elements("user").Any(u => (string)u.Attribute("name") == userName))
                throw new COMException("ボールトのユーザーではありません: " + userName);
            UserName = userName;
        }

        /// <summary>ボールトのプロジェクト</summary>
        public IEnumerable<PDMWProject> Projects
        {
            get { return Root.Elements("project").Select(p => new PDMWProject(this, p)); }
        }

        /// <summary>Documents[プロジェクト名] でそのプロジェクトの文書</summary>
        public PDMWDocuments Documents
        {
            get { return new PDMWDocuments(this); }
        }

        /// <summary>状態をボールトのファイルへ書き戻す</summary>
        internal void Save()
        {
            Root.Document.Save(path);
        }
    }
}
