/*
 * Starts a SolidWorks drawing command: the constructor stores the application and icon path in
 * internal static fields, and Run checks that the active document is a drawing before opening
 * FrmMain. When the form reports completion, its event is relayed through this object's
 * CommandFinished; Dispose detaches that relay.
 */
using BRIVIMEX.ES.SWAT.Common;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;

namespace BRIVIMEX.ES.SWAT.LineAttributeConvert
{
	public class LineAttributeConvert : IDisposable
	{
		#region プロパティー
		//アプリケーション名
		public const string APP_NAME = "SWAT";
		#endregion

		#region メンバー
		//SLDWORKSオブジェクト
		internal static SolidWorks.Interop.sldworks.SldWorks swApp;

		//アイコンファイルのパス
		internal static string iconPath;

		//メインメニュー
		private FrmMain menu;
		#endregion

		#region イベント
		//処理終了通知イベント
		public event CommandFinishedEventHandler CommandFinished;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// 2線種属性変換コマンドManagerクラスのコンストラクタです。
		/// </summary>
		/// <param name="_swApp"></param>
		/// <param name="_iconPath"></param>
		public LineAttributeConvert(SolidWorks.Interop.sldworks.SldWorks _swApp, string _iconPath)
		{
			// Static, so a newer instance replaces the application reference for every reader.
			swApp = _swApp;

			// A null path becomes empty so Show always receives a string.
			if (_iconPath == null) _iconPath = string.Empty;
			iconPath = _iconPath;
		}
		#endregion

		#region デストラクタ
		/// <summary>
		/// resouce cleanup
		/// </summary>
		public void Dispose()
		{
			// CommandFinishedイベント購読解除
			if (menu != null)
			{
				// Stops a form that outlives this object from calling back into it.
				menu.CommandFinished -= menu_CommandFinished;
				menu = null;
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// 2線種属性変換コマンドを実行します。
		/// </summary>
		/// <returns></returns>
		public bool Run()
		{
			ModelDoc2 swModel = null;

			// 図面が外部参照等で非表示のアセンブリドキュメントがActiveになるのを防止
			swModel = (ModelDoc2)swApp.ActiveDoc;
			// This GetType is ModelDoc2's document-type query, not object.GetType.
			if (swModel == null || swModel.GetType() != (int)swDocumentTypes_e.swDocDRAWING)
			{
				Message.ShowErrorMessage(APP_NAME, Message.NOT_DRAW_DOCUMENT);
				// Raised even on failure, with null args, so callers still get a finish signal.
				OnCommandFinished(null);
				return false;
			}

			// メインメニュー作成
			menu = new FrmMain(swApp, swModel);
			menu.CommandFinished += menu_CommandFinished;
			menu.Show(iconPath);

			// True means only that the menu opened; completion arrives later through
			// CommandFinished.
			return true;
		}

		/// <summary>
		///　メニューイベント処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menu_CommandFinished(object sender, EventArgs e)
		{
			OnCommandFinished(e);
		}

		/// <summary>
		/// 起動先アプリケーションの処理終了通知イベントを発火します。
		/// </summary>
		/// <param name="e"></param>
		protected void OnCommandFinished(EventArgs e)
		{
			// 処理終了通知
			if (CommandFinished != null)
			{
				CommandFinished(this, e);
			}
		}
		#endregion
	}
}
