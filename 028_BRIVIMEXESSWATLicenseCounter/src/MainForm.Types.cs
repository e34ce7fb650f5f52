/*
 * Turns parsed license log lines into per-date, per-time-slot peak usage counts for six license
 * types, and declares the record types and enums the form uses. DateTimeLicenseState maps a date
 * string to a TimePart, and each TimePart maps a slot key to a LicenseCount that holds the highest
 * count seen for each type in that slot. The mode passed at construction picks the slot size: 1
 * gives one slot per day, 2 one per hour, and 3 one per quarter hour. Each TimePart also carries
 * the previous line's count per type from call to call, so results depend on lines arriving in
 * time order.
 */
#region using

using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.IO.Pipes;
using System.Windows.Forms;

using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.LicenseCounter.Properties;
using Excel = Microsoft.Office.Interop.Excel;

using BRIVIMEX.ES.SWAT.LicenseCounterCommon;

#endregion

namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
	public partial class MainForm : Form
	{
		#region DateTimeLicenseState

		/// <summary>
		/// Top level of the aggregation; every TimePart it creates shares the mode given here.
		/// </summary>
		private class DateTimeLicenseState
		{
			#region Value

			private int _mode;

			private Dictionary<string, TimePart> _dateList;
	
			#endregion
	
			#region Property
			
			/// <summary>
			/// Returns null rather than throwing for a date that has had no lines, so callers must
			/// check.
			/// </summary>
			internal TimePart this [string dateString]
			{
				get
				{
					if (_dateList.ContainsKey(dateString))
					{
						return _dateList[dateString];
					}
					else
					{
						return null;
					}
				}
			}
	
			#endregion
	
			#region ConstructorMethod

			internal DateTimeLicenseState(int mode)
			{
				_mode = mode;
	
				_dateList = new Dictionary<string, TimePart>();
			}

			#endregion
	
			#region Method

			/// <summary>
			/// Routes one split log line to its date's TimePart, creating the TimePart the first
			/// time a date is seen; logData needs at least as many fields as LinePattern has
			/// members.
			/// </summary>
			internal void SetLogData(string[] logData)
			{
				TimePart time = null;
	
				// The date text is used verbatim as the key, so one date written two ways gives
				// two separate entries.
				string dateString = logData[(int) LinePattern.DATE];
	
				// タイムパートを取得
				if (_dateList.ContainsKey(dateString))
				{
					time = _dateList[dateString];
					time.SetLogData(logData);
					_dateList[dateString]= time;
				}
				else
				{
					time = new TimePart(_mode);
					time.SetLogData(logData);
					_dateList.Add(dateString, time);
				}
			}
			#endregion
		}

		#endregion

		#region TimePart

		private class TimePart
		{
			#region Value

			private int _mode;

			private Dictionary<string, LicenseCount> _timeList;

			/// <summary>
			/// Holds the raw count from the most recent line of each type, not the slot peak; every
			/// type starts at zero.
			/// </summary>
			private LicenseCount _preUseLicenseCount = new LicenseCount();

			#endregion
	
			#region コンストラクタ

			internal TimePart(int mode)
			{
				_mode = mode;
	
				_timeList = new Dictionary<string, LicenseCount>();
			}

			#endregion
	
			#region Property

			internal LicenseCount this[string timeString]
			{
				get
				{
					if (_timeList.ContainsKey(timeString))
					{
						return _timeList[timeString];
					}
					else
					{
						return null;
					}
				}
			}

			#endregion
	
			#region Method

			internal void SetLogData(string[] logData)
			{
				string timeString = logData[(int) LinePattern.TIME];
				string licType = logData[(int) LinePattern.LICENSE];
				// licCount may be raised by the carry below; the raw field is parsed again at the
				// end, so the carried value stays the line's own count.
				int licCount = int.Parse(logData[(int) LinePattern.LICENSE_COUNT]);
				int preLic = 0;
				string key = string.Empty;
				// int.Parse and DateTime.Parse throw FormatException on malformed fields; both
				// follow the current culture.
				DateTime datetime = DateTime.Parse(logData[(int)LinePattern.DATE] + " " + timeString);
				int targetMin = 0;
				// Mode 1 puts every line of the day under "00:00", so that slot holds the daily
				// peak; a mode other than 1 to 3 leaves the key empty and everything lands in the
				// "" slot.
				if (_mode == 1)
				{
					//時間単位
					key = "00:00";
				}
				else if (_mode == 2)
				{
					// 分単位
					key = datetime.Hour.ToString().PadLeft(2, '0') + ":00";

					if((datetime.Minute ==0) && (datetime.Second == 0))
					{
						//OUTを探さずそのまま出力
					}else{
						//1時間後以降最後のライセンス数を検索して出力
						preLic = GetLCount(licType);
						if(preLic > licCount){
							licCount = preLic;
						}
					}
				}
				else if(_mode == 3)
				{
					// 15分単位
					targetMin = datetime.Minute;
					// Rounds the minute down to its quarter: 14:37:05 gives 37, then 30, then key
					// "14:30".
					if (targetMin < 15)
					{
						targetMin = 0;
					}
					else if (targetMin < 30)
					{
						targetMin = 15;
					}
					else if (targetMin < 45)
					{
						targetMin = 30;;
					}
					else
					{
						targetMin = 45;
					}
					key = datetime.Hour.ToString().PadLeft(2, '0') + ":" + targetMin.ToString().PadLeft(2, '0');

					//ログの時刻と終了点(0m 15m 30m 45m)が一致したらどのモードでもそのままログを登録する
					if((datetime.Minute ==0) && (datetime.Second == 0))
					{
						//OUTを探さずそのまま出力
					}
					else if((datetime.Minute ==15) && (datetime.Second == 0))
					{
						//OUTを探さずそのまま出力
					}
					else if((datetime.Minute ==30) && (datetime.Second == 0))
					{
						//OUTを探さずそのまま出力
					}
					else if((datetime.Minute ==45) && (datetime.Second == 0))
					{
						//OUTを探さずそのまま出力
					}else{
						//1時間後以降最後のライセンス数を検索して出力
						preLic = GetLCount(licType);
						if(preLic > licCount){
							licCount = preLic;
						}
					}
				}

				// ライセンス数のセット
				SetLicenseCount(key, licType, licCount);

				// 前回のライセンス利用数を保存しておく
				SetPreLicenseCount(licType, int.Parse(logData[(int)LinePattern.LICENSE_COUNT]));
			}

			//前回のライセンス利用数を取得メソッド
			private int GetLCount(string licType){

				// Unknown license types return 0, so they never raise the current count.
				switch(licType){
						case "solidworks":
							return _preUseLicenseCount.SolidWorksCount;
						case "swofficepro":
							return _preUseLicenseCount.SwOfficeCount;
						case "swofficepremium":
							return _preUseLicenseCount.SwPremCount;
						case "cae_cwpro":
							return _preUseLicenseCount.CosmosCount;
						case "cae_cwadvpro":
							return _preUseLicenseCount.CosmosProCount;
						case "cae_cosmosfloworkspe":
							return _preUseLicenseCount.FlowCount;
						default:
							return 0;
						}
			}

			/// <summary>
			/// Unknown license types are ignored, leaving every carried count unchanged.
			/// </summary>
			private void SetPreLicenseCount(string licType, int licCount)
			{
				switch (licType)
				{
					case "solidworks":
						_preUseLicenseCount.SolidWorksCount = licCount;
						break;
					case "swofficepro":
						_preUseLicenseCount.SwOfficeCount = licCount;
						break;
					case "swofficepremium":
						_preUseLicenseCount.SwPremCount = licCount;
						break;
					case "cae_cwpro":
						_preUseLicenseCount.CosmosCount = licCount;
						break;
					case "cae_cwadvpro":
						_preUseLicenseCount.CosmosProCount = licCount;
						break;
					case "cae_cosmosfloworkspe":
						_preUseLicenseCount.FlowCount = licCount;
						break;
				}
			}

			/// <summary>
			/// Keeps the maximum per type per slot. A new LicenseCount is added only after the
			/// switch, so a new key with an unknown type still gets an all-zero entry.
			/// </summary>
			private void SetLicenseCount(string key, string licType, int licCount)
			{
				// Dictionaryに登録するかのフラグ
				bool isNew = false;
	
				// ライセンス数を格納しているクラス
				LicenseCount license = null;
	
				// ライセンス数を取得
				if (_timeList.ContainsKey(key))
				{
					license = _timeList[key];
				}
				else
				{
					isNew = true;
					license = new LicenseCount();
				}
	
				switch (licType)
				{
					case "solidworks":
						// 同時起動の最大値を記憶しておく
						if (license.SolidWorksCount < licCount)
						{
							license.SolidWorksCount = licCount;
						}
						break;
					case "swofficepro":
						// 同時起動の最大値を記憶しておく
						if (license.SwOfficeCount < licCount)
						{
							license.SwOfficeCount = licCount;
						}
						break;
					case "swofficepremium":
						// 同時起動の最大値を記憶しておく
						if (license.SwPremCount < licCount)
						{
							license.SwPremCount = licCount;
						}
						break;
					case "cae_cwpro":
						// 同時起動の最大値を記憶しておく
						if (license.CosmosCount < licCount)
						{
							license.CosmosCount = licCount;
						}
						break;
					case "cae_cwadvpro":
						// 同時起動の最大値を記憶しておく
						if (license.CosmosProCount < licCount)
						{
							license.CosmosProCount = licCount;
						}
						break;
					case "cae_cosmosfloworkspe":
						// 同時起動の最大値を記憶しておく
						if (license.FlowCount < licCount)
						{
							license.FlowCount = licCount;
						}
						break;
				}
	
				// 新規の場合は追加する
				if (isNew)
				{
					_timeList.Add(key, license);
				}
			}

			#endregion
		}
		#endregion

		#region LicenseCount

		/// <summary>
		/// Fields default to 0, so the first positive count replaces it, while counts of zero or
		/// below leave it at 0.
		/// </summary>
		private class LicenseCount
		{
			/// <summary>
			/// "solidworks"の利用数
			/// </summary>
			public int SolidWorksCount;

			/// <summary>
			/// "swofficepro"の利用数
			/// </summary>
			public int SwOfficeCount;

			/// <summary>
			/// "swofficepremium"の利用数
			/// </summary>
			public int SwPremCount;

			/// <summary>
			/// "cae_cwpro"の利用数
			/// </summary>
			public int CosmosCount;

			/// <summary>
			/// "cae_cwadvpro"の利用数
			/// </summary>
			public int CosmosProCount;

			/// <summary>
			/// "cae_cosmosfloworkspe"の利用数
			/// </summary>
			public int FlowCount;
		}
		#endregion

		#region ExcelGraphInfo

		public struct creatExcel
		{
			public bool isTarget;
			public string[,] snList;
			public string excelPath;
		}
		#endregion




		#region license counter enums

		private enum SearchInOut
		{
			IN,
			OUT,
		}

		/// <summary>
		/// Column positions of a split log line; SetLogData casts these to int to index the array,
		/// so member order must match column order.
		/// </summary>
		private enum LinePattern
		{
			DATE,
			TIME,
			INOUT,
			LICENSE,
			USER_NAME,
			TERMINAL_NAME,
			LICENSE_COUNT
		}

		#endregion

		public struct LicCounter
		{
			public int solidworks;
			public int swofficepro;
			public int swofficepremium;
			public int swofficepremium_cwpro;
			public int swofficepremium_cwadvpro;
			public int swpdmstd_cadeditor;
			public int swpdmstd_contributor;
			public int swpdmstd_viewer;
			public int swepdm_cadeditor;
			public int swepdm_cadeditorandweb;
			public int swepdm_contributor;
			public int swepdm_contributorandweb;
			public int swepdm_viewer;
			public int swcomposer;
			public int swcomposer_check;
			public int swcomposer_pathplanning;
			public int swcomposer_sync;
			public int swcomposer_syncenterprise;
			public int swcomposer_playerpro;
			public int cae_cwstd;
			public int cae_cwpro;
			public int cae_cwadvpro;
			public int cae_cosmosfloworkspe;

		}
		public struct LicTimeKeeper
		{
			public string stUser;
			public TimeSpan SpanSW;
			public TimeSpan SpanOffice;
			public TimeSpan SpanPrem;
			public TimeSpan SpanPremWithCPro;
			public TimeSpan SpanPremWithCAdvPro;
			public TimeSpan SpanPDMStdCE;
			public TimeSpan SpanPDMStdCB;
			public TimeSpan SpanPDMStdVW;
			public TimeSpan SpanPDMProCE;
			public TimeSpan SpanPDMProCEAW;
			public TimeSpan SpanPDMProCB;
			public TimeSpan SpanPDMProCBAW;
			public TimeSpan SpanPDMProVW;
			public TimeSpan SpanSWCOMP;
			public TimeSpan SpanSWCOMPCK;
			public TimeSpan SpanSWCOMPPT;
			public TimeSpan SpanSWCOMPSN;
			public TimeSpan SpanSWCOMPSNEP;
			public TimeSpan SpanSWCOMPPYPro;
			public TimeSpan SpanCaeStd;
			public TimeSpan SpanCaeAdv;
			public TimeSpan SpanCaePrem;
			public TimeSpan SpanCaeFlw;
		}




	}
}
