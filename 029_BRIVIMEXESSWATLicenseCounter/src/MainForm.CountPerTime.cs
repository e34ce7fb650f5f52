/*
 * Builds a time-slot table of peak license counts for the selected date range and weekdays, then
 * writes it with a line chart to a new sheet of the workbook at outPath. CountPerTime first makes
 * slot start strings at one of three granularities, then turns them into a 7-column string table
 * of row labels and six counts. It then replays the rows of LicenseArr through LCounter2 and reads
 * LC.LisenceName_1 to _6 into each slot. Finally it drives Excel through COM to write the table,
 * add the chart and save.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;
using System.Management;
using BRIVIMEX.ES.SWAT.LicenseCounter.Properties;
using BRIVIMEX.ES.SWAT.LicenseCounter;

namespace BRIVIMEX.ES.SWAT.LicenseCounter {
	public partial class MainForm : System.Windows.Forms.Form {

		#region 時間ｻｰﾊﾞ用カウント処理
		/// <summary>
		/// 時間ｻｰﾊﾞ用カウント処理
		/// </summary>
		/// <returns>true:正常に終了、false:異常終了</returns>
		private bool CountPerTime() {
			/// フォームから対象集計期間の開始・終了を取得する

			int ITIME_FLAG = 0;

			// rdbMM picks one slot per day (flag 1), rdbDD hourly slots (flag 2) and rdbHH
			// 15-minute slots (flag 3); with none checked the flag stays 0, no slot is made and
			// the method ends at the empty check below.
			if (rdbMM.Checked) ITIME_FLAG = 1;
			else if (rdbDD.Checked) ITIME_FLAG = 2;
			else if (rdbHH.Checked) ITIME_FLAG = 3;

			// DateTime.Parse throws on text it cannot read, so the date boxes must hold parseable
			// dates before this runs.
			DateTime dStartDate = DateTime.Parse(this.startDate.Text);

			DateTime dEndDate = DateTime.Parse(this.EndDate.Text);

			// The weekday filter is a substring test of the English DayOfWeek name, such as
			// "Monday", against the string from toWeekString.
			string sTargetDayOfWeek = toWeekString();	// 集計対象曜日
			List<string> sTimeArr = new List<string>();		// 時間ﾘｽﾄｺﾚｸｼｮﾝ
			string strDayOfWeek = string.Empty;	// 現在処理している曜日
			DateTime wNextDate = DateTime.Now;
			DateTime wDate = DateTime.Now;
			// The four combo values are used as hours and minutes: cmbstrH and cmbendH give the
			// start and end hour of the daily window; cmbstrM and cmbendM add minutes to them in
			// 15-minute mode only.
			double intStartTime = double.Parse(cmbstrH.Text);
			double intMid = double.Parse(cmbendH.Text);
			double intMidSetting = double.Parse(cmbstrM.Text);
			double intEndTime = double.Parse(cmbendM.Text);
			/// 以下ﾛｼﾞｯｸ説明
			/// 集計対象順に処理を行う
			for (DateTime wSeachDate = dStartDate; wSeachDate <= dEndDate; wSeachDate = wSeachDate.AddDays(1)) {
				// Both cursors restart at midnight of the day being searched, so the hour and
				// minute offsets are measured from that day's start.
				wNextDate = wSeachDate;
				wDate = wSeachDate;
				strDayOfWeek = wSeachDate.DayOfWeek.ToString();

				if (sTargetDayOfWeek.Contains(strDayOfWeek)) {			// 集計曜日が選択した曜日のものであるか判定
					wNextDate = wNextDate.AddHours(intStartTime);
					wDate = wDate.AddHours(intMid);
					if (ITIME_FLAG == 1) {
						// Day mode adds only the date, so it ignores the hour and minute boxes.
						string str = wSeachDate.ToString("yyy/M/d");
						sTimeArr.Add(str);
					} else if (ITIME_FLAG == 2) {
						// The first hourly slot is added before the bound test, so a day always
						// gets at least one slot even when the start hour is not before the end
						// hour; start 9 and end 12 give 9:00, 10:00 and 11:00.
						sTimeArr.Add(wNextDate.ToString("yyyy/M/d H:mm"));
						wNextDate = wNextDate.AddHours(1);
						for (; wNextDate < wDate; ) {
							sTimeArr.Add(wNextDate.ToString("yyyy/M/d H:mm"));
							wNextDate = wNextDate.AddHours(1);
						}
					} else if (ITIME_FLAG == 3) {
						// Minutes shift both bounds: start 9 with 30 minutes and end 10 with 0
						// minutes give 9:30 and 9:45.
						wNextDate = wNextDate.AddMinutes(intMidSetting);
						wDate = wDate.AddMinutes(intEndTime);
						sTimeArr.Add(wNextDate.ToString("yyyy/M/d H:mm"));
						wNextDate = wNextDate.AddMinutes(15);
						for (; wNextDate < wDate;) {
							sTimeArr.Add(wNextDate.ToString("yyyy/M/d H:mm"));
							wNextDate = wNextDate.AddMinutes(15);
						}
					}
				}
			}

			// No slot means no matching weekday in the range or no mode chosen; the user is told
			// and false is returned before Excel is touched.
			if (sTimeArr.Count <= 0) {
				MessageBox.Show(Resources.MSG_015, Program.APP_NAME);
				return false;
			}

			// The starting value matches no real slot, so the first row always shows its full date
			// and time.
			string strWorkDate = "9999/99/99";
			string[,] dataTimes = new string[sTimeArr.Count, 7];
			for (int i = 0; i < sTimeArr.Count; i++) {
				string str1 = sTimeArr[i];
				string strTime = string.Empty;

				// Holds the time part after the space; day-mode strings have no space and leave
				// this empty.
				if (str1.IndexOf(' ') >= 0) {
					strTime = str1.Substring(str1.IndexOf(' ') + 1);
				}

				// In hourly or 15-minute mode, a row whose date matches the previous row's date
				// shows only the time, so each day's first slot reads "2024/5/1 9:00" and the next
				// reads "10:00". In day mode every row keeps its full date.
				if (str1.IndexOf(strWorkDate) >= 0) {
					dataTimes[i, 0] = strTime;
				} else {
					dataTimes[i, 0] = str1;
				}
				// The six count columns start at "0" so the int.Parse comparisons below always
				// have a number to read.
				dataTimes[i, 1] = "0";
				dataTimes[i, 2] = "0";
				dataTimes[i, 3] = "0";
				dataTimes[i, 4] = "0";
				dataTimes[i, 5] = "0";
				dataTimes[i, 6] = "0";

				// Day-mode strings have no space, so IndexOf would give -1 and Substring would
				// throw; the previous-date tracking is skipped for them.
				if (ITIME_FLAG != 1) {
					strWorkDate = sTimeArr[i];
					strWorkDate = strWorkDate.Substring(0, strWorkDate.IndexOf(' '));
				}
			}

			// 集計ｸﾘｱ
			CounterClear();

			// CounterClear runs once before this loop, not per slot, and each slot scans
			// LicenseArr again from its first row.
			for(var i = 0; i < sTimeArr.Count; i++) {
				DateTime dataTime = DateTime.Parse(sTimeArr[i]);
				// ﾗｲｾﾝｽｺｰﾄﾞより対象時間帯内に存在する件数を抽出する
				DateTime lastTime = dataTime;

				// lastTime is the exclusive end of the slot, which is one day, one hour or 15
				// minutes after its start depending on the flag.
				if (ITIME_FLAG == 1) lastTime = lastTime.AddDays(1);
				if (ITIME_FLAG == 2) lastTime = lastTime.AddHours(1);
				if (ITIME_FLAG == 3) lastTime = lastTime.AddMinutes(15);

				// Column 0 and column 1 of each row are joined as date and time, column 3 goes to
				// LCounter2 with column 7 parsed as an int.
				for (var j = 0; j < LicenseArr.GetLength(0); j++) {
					DateTime dailyTime = DateTime.Parse(LicenseArr[j, 0] + " " + LicenseArr[j, 1]);

					// A record inside the slot updates each column only when the LC value is
					// higher, so the cell keeps the peak seen during the slot.
					if (dataTime <= dailyTime && dailyTime < lastTime) {
						// 対象時間帯内の場合
						LCounter2(LicenseArr[j, 3], int.Parse(LicenseArr[j, 7]));
						if(int.Parse(dataTimes[i, 1]) < LC.LisenceName_1) {
							dataTimes[i, 1] = LC.LisenceName_1.ToString();
						}
						if(int.Parse(dataTimes[i, 2]) < LC.LisenceName_2) {
							dataTimes[i, 2] = LC.LisenceName_2.ToString();
						}
						if(int.Parse(dataTimes[i, 3]) < LC.LisenceName_3) {
							dataTimes[i, 3] = LC.LisenceName_3.ToString();
						}
						if(int.Parse(dataTimes[i, 4]) < LC.LisenceName_4) {
							dataTimes[i, 4] = LC.LisenceName_4.ToString();
						}
						if(int.Parse(dataTimes[i, 5]) < LC.LisenceName_5) {
							dataTimes[i, 5] = LC.LisenceName_5.ToString();
						}
						if(int.Parse(dataTimes[i, 6]) < LC.LisenceName_6) {
							dataTimes[i, 6] = LC.LisenceName_6.ToString();
						}
					} else {
						// A record past the slot end stops the scan; this relies on LicenseArr
						// being in ascending time order, since later rows are never read for this
						// slot.
						if (! (dailyTime < lastTime)) break;	// 対象時間を過ぎた場合
						// A record before the slot start is replayed and its LC values overwrite
						// the cells, so the last one sets the level the slot starts from before
						// in-slot peaks are compared.
						LCounter2(LicenseArr[j, 3], int.Parse(LicenseArr[j, 7]));
						dataTimes[i, 1] = LC.LisenceName_1.ToString();
						dataTimes[i, 2] = LC.LisenceName_2.ToString();
						dataTimes[i, 3] = LC.LisenceName_3.ToString();
						dataTimes[i, 4] = LC.LisenceName_4.ToString();
						dataTimes[i, 5] = LC.LisenceName_5.ToString();
						dataTimes[i, 6] = LC.LisenceName_6.ToString();
					}
				}
			}

			Microsoft.Office.Interop.Excel.Application objExcel = null;
			Microsoft.Office.Interop.Excel.Workbooks objBooks = null;
			Microsoft.Office.Interop.Excel.Workbook objBook = null;
			Microsoft.Office.Interop.Excel.Worksheet objSheet = null;
			Microsoft.Office.Interop.Excel.Sheets objSheets = null;
			Microsoft.Office.Interop.Excel.Range objRng = null;
			Microsoft.Office.Interop.Excel.ChartObjects objChts = null;
			Microsoft.Office.Interop.Excel.ChartObject objCht = null;
			Microsoft.Office.Interop.Excel.Chart objChart = null;
			try {
				try {
					// The COM object is created from its CLSID and cast to Excel's Application
					// interface.
					objExcel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
					// Turning alerts off lets SaveAs overwrite outPath below without a prompt.
					objExcel.DisplayAlerts = false;
				}
				catch (Exception ex) {
					// If Excel cannot start, the error is shown and the method returns; objExcel
					// is null, so the finally block quits and releases nothing.
					MessageBox.Show(ex.Message, Program.APP_NAME);
					objExcel = null;
					return true;
				}

				if (objExcel != null) {
					/// 時刻をシートに書込
					objBooks = ((Microsoft.Office.Interop.Excel.Workbooks)objExcel.Workbooks);
					// Every optional argument of Workbooks.Open is passed as Type.Missing, so the
					// file opens with Excel's defaults.
					objBook = (Microsoft.Office.Interop.Excel.Workbook)objBooks.Open(this.outPath,
																																						Type.Missing,
																																						Type.Missing,
																																						Type.Missing,
																																						Type.Missing,
																																						Type.Missing,
																																						Type.Missing,
																																						Type.Missing,
																																						Type.Missing,
																																						Type.Missing,
																																						Type.Missing,
																																						Type.Missing,
																																						Type.Missing,
																																						Type.Missing,
																																						Type.Missing);
					// The new sheet is added after the current active sheet, and Excel makes it
					// active, which is why the active sheet is read again afterward.
					objSheet = (Microsoft.Office.Interop.Excel.Worksheet)objBook.ActiveSheet;
					objSheets = (Microsoft.Office.Interop.Excel.Sheets)objBook.Worksheets;
					//新規シートを追加
					objSheets.Add(Type.Missing ,objSheet, Type.Missing, Type.Missing);
					//新規追加後に、そのシートをACtiveにするが、インデックスをシートを追加したときにActiveにしたいのと名前を変更したい関係で空のシートを再度アクティブにする
					objSheet = (Microsoft.Office.Interop.Excel.Worksheet)objBook.ActiveSheet;
					// Renaming fails if the workbook already holds a sheet with this name.
					objSheet.Name = Resources.sheetName2;
					// データ出力
					objRng = objSheet.get_Range("A2", Type.Missing).get_Resize(dataTimes.GetLength(0),7);
					objRng.set_Value(Type.Missing, dataTimes);

					// A 1 put in A1 is copied and paste-special multiplied over the six count
					// columns, turning the text counts into numbers the chart can plot; A1 is then
					// overwritten with the time header.
					objSheet.Cells[1,1] = 1;
					objRng = objSheet.get_Range("A1", Type.Missing).get_Resize(1,1);
					objRng.Copy(Type.Missing);
					objRng = objSheet.get_Range("B2", Type.Missing).get_Resize(dataTimes.GetLength(0), 6);
					objRng.PasteSpecial(Microsoft.Office.Interop.Excel.XlPasteType.xlPasteAll, Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationMultiply, Type.Missing, Type.Missing);
					// 項目名を出力
					objSheet.Cells[1, 1] = Resources.sheet2_Cell1;		//時刻
					// The headers come from the first six entries of LInfo, one per count column.
					objSheet.Cells[1, 2] = LInfo[0].LicenseName;
					objSheet.Cells[1, 3] = LInfo[1].LicenseName;
					objSheet.Cells[1, 4] = LInfo[2].LicenseName;
					objSheet.Cells[1, 5] = LInfo[3].LicenseName;
					objSheet.Cells[1, 6] = LInfo[4].LicenseName;
					objSheet.Cells[1, 7] = LInfo[5].LicenseName;

					// Column widths are fitted after the headers are written so the names are
					// included.
					objSheet.Columns.AutoFit();

					//シートから不要なライセンス項目のカラムを削除する
					string DelRowName = DelNoneLicRecColumns(ref objSheet);

					//---------------------------------------
					//---------ここからグラフ作成
					//---------------------------------------
					objChts = (Microsoft.Office.Interop.Excel.ChartObjects)objSheet.ChartObjects(Type.Missing);
					//１．グラフの領域を定める
					//グラフを作成するセルの始点と終点はセルの位置から座標により定める
					objRng = objSheet.get_Range("A1", DelRowName + "1");
					// The header row from A1 to the returned column gives the chart's left offset
					// (its width) and top offset (row 1's height), so the chart sits to the right
					// of the data, just below the header row.
					Double leftPos = Double.Parse((objRng.Width).ToString());
					Double topPos = Double.Parse((objRng.Height).ToString());

					//Width height,Left,Topを設定して指定した座標にグラフエリアを作成する
					//Excelのワークシートのグラフ作成位置の座標とグラフのサイズにも影響する
					objCht = objChts.Add(leftPos, topPos, 1000, 500);
					// The chart is 1000 by 500 points.
					objChart = objCht.Chart;
					//---------------------------------------------
					//２．グラフ作成
					//---------------------------------------------
					//２．１グラフ作成の対象になる系列名,Values、XValuesの指定
					String range = null;
					// The data range ends at the returned column and the last data row, which is
					// the row count plus one because data starts in row 2; 24 slots end at row 25.
					range = DelRowName + (dataTimes.GetLength(0) + 1).ToString();
					// The source starts at B2, so neither the time labels nor the headers are in
					// it; series names and X values are set by hand below.
					objRng = objSheet.get_Range("B2", range);

					//グラフウィザード使用しカテゴリ情報を入力する
					//    ● グラフオプション
					//　　- グラフの種類
					objChart.ChartWizard(objRng,
						Type.Missing,
						Type.Missing,
						Microsoft.Office.Interop.Excel.XlRowCol.xlColumns,
						Type.Missing,
						Type.Missing,
						1,
						Resources.chart_Title1,			// グラフのタイトル
						Resources.chart_categoryTitle1,	// X軸のタイトル
						Resources.chart_valueTitle1,		// Y軸のタイトル
						Type.Missing);

					// ChartWizard plots by columns with a legend, one series per license column,
					// and the type is then forced to a line chart.
					objChart.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xlLine;

					// A major unit of 1 keeps the value axis in whole steps, matching integer
					// license counts.
					Microsoft.Office.Interop.Excel.Axis objAxis = (Microsoft.Office.Interop.Excel.Axis)objChart.Axes(Microsoft.Office.Interop.Excel.XlAxisType.xlValue, Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary);
					// メモリもろもろ
					objAxis.MajorUnit = 1;
					if (objAxis != null) {
						System.Runtime.InteropServices.Marshal.ReleaseComObject(objAxis);
					}
					//キーを設定する
					SeriesCollection objSeries = (Microsoft.Office.Interop.Excel.SeriesCollection)objChart.SeriesCollection(Type.Missing);
					// Series 1 gets the time labels in A2 down to the last data row as its X
					// values, and they serve as the chart's category axis.
					Series objSeries2 = (Microsoft.Office.Interop.Excel.Series)objSeries.Item(1);
					range = "A" + (dataTimes.GetLength(0) + 1).ToString();
					objRng = objSheet.get_Range("A2", range);
					objSeries2.XValues = objRng;
					objSeries2.Name = LInfo[0].LicenseName;
					{
						//有効になっているライセンスの数を取得する
						int intCount = GetDelLicenseNum();
						// Series 2 up to 6 minus the value from GetDelLicenseNum are renamed; with
						// 2 returned, series 2 to 4 take their names from C1 to E1.
						for (int cnt = 2; cnt <= 6 - intCount; cnt++) {

							// Series cnt reads its header from column cnt plus one because column
							// A holds the time labels.
							objRng = objSheet.Cells[1,cnt + 1];
							if (objRng.Value2 != null) {
								Series objSeriesBuf = (Microsoft.Office.Interop.Excel.Series)objSeries.Item(cnt);
								objSeriesBuf.Name = objRng.Value2.ToString();
							}
						}
					}
					//クリアする
					objRng = objSheet.get_Range("A1", Type.Missing);
					// Selecting A1 leaves the saved sheet with its cursor at the top.
					objRng.Select();

					// The workbook is saved back to the same path in the Open XML workbook format.
					objBook.SaveAs(this.outPath, Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing,Type.Missing,Type.Missing,Type.Missing,Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing);
				}
			}
			finally {
				/// 集計結果出力の終了処理
				if (objExcel != null) objExcel.Quit();
				// Excel is quit first, then each held COM reference is released from the innermost
				// object outward; objRng holds only the last range it was given.
				if (objRng != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(objRng);
				if (objChart != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(objChart);
				if (objCht != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(objCht);
				if (objChts != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(objChts);
				if (objSheet != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(objSheet);
				if (objSheets != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(objSheets);
				if (objBook != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(objBook);
				if (objBooks != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(objBooks);
				if (objExcel != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(objExcel);
			}

			// True is returned once the table is written and the workbook saved.
			return true;
		}
		#endregion
	}
}
