/*
 * Scans a license-server log for denied-request lines and writes them as rows on a new sheet of an
 * existing Excel workbook. It also keeps six per-feature counters in LC and usage-time totals, and
 * trims unused rows and columns from worksheets. The rest validates the form's inputs, builds
 * weekday text, reformats dates, and loads the form's controls from an ini file. The six features
 * are matched by LicenseFeatureName in LInfo[0..5]. The six numLicName controls decide which rows
 * and columns are removed: a zero value means that feature's row or column is deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using BRIVIMEX.ES.SWAT.LicenseCounter.Properties;
using System.Runtime.InteropServices;
using System.Text;

namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Reads the log one line at a time and tracks the most recent timestamp in nowTime. Each
		/// DENIED line gets the date in effect at that point and is kept as "date,fields". The kept
		/// rows are then bulk-written to a new sheet of the workbook at outPath. If no denied line
		/// qualifies, Excel is never started and the workbook is left untouched.
		/// </summary>
		private void LicOverCounter(string log)
		{
			// Each entry is "yyyy/MM/dd-date,fields-from-checkLinePattern". An entry equal to the
			// one just before it is skipped, so back-to-back repeats collapse, but repeats
			// separated by another entry are kept.
			List<string> Reserved = new List<string>();
			// The log is decoded with Encoding.Default, so non-ASCII text in the log depends on
			// that encoding.
			StreamReader sr = new StreamReader(log, System.Text.Encoding.Default);
			//読み込めていない可能性があるログか
			if (sr == null)
			{
				MessageBox.Show(Resources.MSG_014, Program.APP_NAME);
				return;
            }
			// This first read only primes the loop condition. Each pass reads the next line before
			// testing it, so the first line of the log never reaches the pattern checks. The loop
			// ends once ReadLine returns null.
			string tmpStr = sr.ReadLine();			//とりあえず読み込んでみる
			// "Start" does not parse as a date. Any DENIED line seen before the first timestamp
			// line therefore gets an empty date from ChangeDateGraph and is dropped.
			string nowTime = "Start";	//ログのシーク位置

			while (tmpStr != null)
			{
				tmpStr = sr.ReadLine();

				//nullチェック
				if (tmpStr != null)
				{
					//時間の切り替わり判定1
					if (Regex.IsMatch(tmpStr, "\\(lmgrd\\) FLEXnet Licensing \\(v\\d+(\\.\\d+){3} build \\d+ [a-z]\\d+_[a-z]\\d+\\) started on [^ ]+ \\(IBM PC\\)", RegexOptions.IgnoreCase))
					{
						//現在時刻表記を更新
						//現在カーソル行からシーク位置を特定
						int rci = tmpStr.LastIndexOf(')');
						// Takes the text inside the last pair of parentheses on the line. The
						// regex is not anchored at the end, so for "... started on srv (IBM PC)
						// (x)", nowTime becomes "x". A line that ends in "(IBM PC)" sets nowTime
						// to "IBM PC", which then fails to parse as a date.
						int lci = tmpStr.LastIndexOf('(') + 1;

						//該当位置をシーク位置の記憶場所に登録
						nowTime = tmpStr.Substring(lci, rci - lci);
					}
					//時間の切り替わり判定2（上のと基本同じだが判定方法だけ違う）
					if (tmpStr.IndexOf(TIMESTAMP) >= 0)
					{
						// Keeps the text after the last TIMESTAMP marker, with the marker removed
						// and the result trimmed. Both timestamp checks run on every line, so a
						// line that matches both ends up with this value.
						nowTime = tmpStr.Substring(tmpStr.LastIndexOf(TIMESTAMP)).Replace(TIMESTAMP, "").Trim();
					}

					// The line is recorded only when the current nowTime parses as a date and
					// checkLinePattern accepts the line in Denied mode.
					if (tmpStr.Contains(DENIED))
					{
						//時刻部分はシーク位置の記憶場所から呼び出し
						string _reservedDate = ChangeDateGraph(nowTime);

						//時刻取得失敗してないか
						if (!string.IsNullOrEmpty(_reservedDate))
						{
							// checkLinePattern fills this through ref with the comma-separated
							// fields that are appended after the date.
							string _tmp = string.Empty;

							//OKの形式か
							if (checkLinePattern(tmpStr, ref _tmp, CountKbn.Denied))
							{
								//ログの一列目
								if (Reserved.Count == 0)
								{
									//Listに放り込む
									Reserved.Add(_reservedDate + "," + _tmp);
								}
								//2列目以降
								else
								{
									//前行と違うか確認（保険の役割）
									if (Reserved[Reserved.Count - 1] != _reservedDate + "," + _tmp)
									{
										//Listに放り込む
										Reserved.Add(_reservedDate + "," + _tmp);
									}

								}
							}

						}
					}
				}
			}
			// The reader is closed before Excel is opened. An exception raised while reading
			// leaves it open.
			sr.Close();

			//考慮した数字をExcelに書いていく
			if (Reserved.Count > 0)
			{
				int ReservedCt = Reserved.Count;

				//配列を用意
				LicenseArr = new string[ReservedCt, 6];
				// Each entry must split into at least six comma fields, or indexing throws. Field
				// 2 is never copied. For "d,h,x,p,27000,pc" the row becomes d, h, p, "27000@pc",
				// "27000", "pc".
				for (int i = 0; i <= ReservedCt - 1; ++i)
				{
					string[] tmpLic = Reserved[i].Split(',');
					//エクセルに吐き出す
					//1 = 日付
					LicenseArr[i, 0] = tmpLic[0];
					//2 = ホスト名
					LicenseArr[i, 1] = tmpLic[1];
					//5 = ライセンスパス
					LicenseArr[i, 2] = tmpLic[3];
					//6 = @付きポート番号
					LicenseArr[i, 3] = tmpLic[4] + "@" + tmpLic[5];
					//7 = ポート番号
					LicenseArr[i, 4] = tmpLic[4];
					//8 = ノードのPC名
					LicenseArr[i, 5] = tmpLic[5];

				}



				// outPath must name a workbook that already exists, because Open is used rather
				// than a new workbook being created.
				Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
				// Alerts are turned off so that SaveAs over the existing outPath file does not
				// stop on an overwrite prompt.
				app.DisplayAlerts = false;
				Workbooks books = app.Workbooks;

				// 既に作成してあるファイルを開く
				Microsoft.Office.Interop.Excel.Workbook DestBook = books.Open(outPath);

				Microsoft.Office.Interop.Excel.Worksheet DestSheet = (Microsoft.Office.Interop.Excel.Worksheet)DestBook.ActiveSheet;
				// Adding with After = the active sheet makes the new sheet the active one. That is
				// why ActiveSheet is read again right after the Add.
				Sheets Sts = DestBook.Worksheets;

				//シート追加
				Sts.Add(Type.Missing, DestSheet, Type.Missing, Type.Missing);

				//先頭シート（追加したシート）つまみ
				DestSheet = (Worksheet)DestBook.ActiveSheet;

				//シートの名前を変更する
				string sheetName6 = Resources.sheetName6;
				DestSheet.Name = sheetName6;

				//A2Cellから書いていく(1行目は消しました）
				Microsoft.Office.Interop.Excel.Range rg = DestSheet.Range["A2", Type.Missing];
				//ライセンスファイルの数分セルを確保して配列の値をセルに一括貼り付けする
				rg = rg.Resize[LicenseArr.GetLength(0), 6];
				// Assigning the whole [rows,6] array to a range of the same size fills every cell
				// in one COM call, starting at A2. Row 1 is left for the headings written next.
				rg.Value = LicenseArr;

				//見出し
				DestSheet.Cells[1, 1] = Resources.sheet6_Cell1;
				DestSheet.Cells[1, 2] = Resources.sheet6_Cell2;
				DestSheet.Cells[1, 3] = Resources.sheet6_Cell3;
				DestSheet.Cells[1, 4] = Resources.sheet6_Cell4;
				DestSheet.Cells[1, 5] = Resources.sheet6_Cell5;
				DestSheet.Cells[1, 6] = Resources.sheet6_Cell6;

				//AutoFit
				DestSheet.Columns.AutoFit();

				//A1セルにカーソルを当てる
				rg = DestSheet.Range["A1", Type.Missing];
				// The cursor is placed on A1 of the new sheet, then sheet 2 is activated before
				// saving. The saved workbook therefore opens on sheet 2.
				rg.Select();


				((Microsoft.Office.Interop.Excel.Worksheet)DestBook.Sheets[2]).Activate();
				((Microsoft.Office.Interop.Excel._Workbook)DestBook).SaveAs(outPath, XlFileFormat.xlOpenXMLWorkbook, Type.Missing,Type.Missing ,Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

				// Excel is quit first, then each COM reference held here is released. A reference
				// that is not released keeps the Excel process count from dropping.
				app.Quit();

				//Releaseしないとカウンタが減らないのでリソース解放
				Marshal.ReleaseComObject(rg);
				Marshal.ReleaseComObject(DestSheet);
				Marshal.ReleaseComObject(Sts);
				Marshal.ReleaseComObject(DestBook);
				Marshal.ReleaseComObject(books);
				Marshal.ReleaseComObject(app);
			}

		}


		#region カウンタ
		/// <summary>
		/// Adds ct (which may be negative) to the counter whose feature name matches the line's
		/// fourth comma field, case-insensitively, and clamps the result at 0. The new total is
		/// appended to the line. Example: a line "a,b,c,FEAT," whose counter is at 2, with ct = -3,
		/// returns "a,b,c,FEAT,0". The first matching slot wins. A name matching no slot returns
		/// "ERROR".
		/// </summary>
		private string LCounter(string line, int ct)
		{

			// The line needs at least four comma-separated fields, or this index throws.
			string tmpStr = line.Split(',')[3];

			if (tmpStr.Equals(LInfo[0].LicenseFeatureName, StringComparison.CurrentCultureIgnoreCase))
			{
				LC.LisenceName_1 = LC.LisenceName_1 + ct;
				// Keeps a counter from going below zero when more releases than checkouts are
				// seen.
				if (LC.LisenceName_1 < 0)
				{
					LC.LisenceName_1 = 0;
				}
				line += LC.LisenceName_1;
			}
			else if (tmpStr.Equals(LInfo[1].LicenseFeatureName, StringComparison.CurrentCultureIgnoreCase))
			{
				LC.LisenceName_2 = LC.LisenceName_2 + ct;
				if (LC.LisenceName_2 < 0)
				{
					LC.LisenceName_2 = 0;
				}
				line += LC.LisenceName_2;
			}
			else if (tmpStr.Equals(LInfo[2].LicenseFeatureName, StringComparison.CurrentCultureIgnoreCase))
			{
				LC.LisenceName_3 = LC.LisenceName_3 + ct;
				if (LC.LisenceName_3 < 0)
				{
					LC.LisenceName_3 = 0;
				}
				line += LC.LisenceName_3;
			}
			else if (tmpStr.Equals(LInfo[3].LicenseFeatureName, StringComparison.CurrentCultureIgnoreCase))
			{
				LC.LisenceName_4 = LC.LisenceName_4 + ct;
				if (LC.LisenceName_4 < 0)
				{
					LC.LisenceName_4 = 0;
				}
				line += LC.LisenceName_4;
			}
			else if (tmpStr.Equals(LInfo[4].LicenseFeatureName, StringComparison.CurrentCultureIgnoreCase))
			{
				LC.LisenceName_5 = LC.LisenceName_5 + ct;
				if (LC.LisenceName_5 < 0)
				{
					LC.LisenceName_5 = 0;
				}
				line += LC.LisenceName_5;
			}
			else if (tmpStr.Equals(LInfo[5].LicenseFeatureName, StringComparison.CurrentCultureIgnoreCase))
			{
				LC.LisenceName_6 = LC.LisenceName_6 + ct;
				if (LC.LisenceName_6 < 0)
				{
					LC.LisenceName_6 = 0;
				}
				line += LC.LisenceName_6;
			}
			else
			{
				line = "ERROR";
			}



			return line;
		}

		/// <summary>
		/// ライセンスカウンター（上書き版）
		/// 指定したライセンスの数を受け取った数で上書きする処理
		/// </summary>
		/// <param name="line">ログから行ごとに取得したもの</param>
		/// <param name="ct">ログから取得した数</param>
		/// <returns>受け取った行</returns>
		private string LCounter2(string line, int ct)
		{
			// Here the whole line is the feature name, and ct replaces the counter instead of
			// being added. The checks are independent ifs, so if two LInfo slots share a name,
			// both counters are set. The line comes back unchanged.
			if (line.Equals(LInfo[0].LicenseFeatureName, StringComparison.CurrentCultureIgnoreCase))
			{
				LC.LisenceName_1 = ct;
			}
			if (line.Equals(LInfo[1].LicenseFeatureName, StringComparison.CurrentCultureIgnoreCase))
			{
				LC.LisenceName_2 = ct;
			}
			if (line.Equals(LInfo[2].LicenseFeatureName, StringComparison.CurrentCultureIgnoreCase))
			{
				LC.LisenceName_3 = ct;
			}
			if (line.Equals(LInfo[3].LicenseFeatureName, StringComparison.CurrentCultureIgnoreCase))
			{
				LC.LisenceName_4 = ct;
			}
			if (line.Equals(LInfo[4].LicenseFeatureName, StringComparison.CurrentCultureIgnoreCase))
			{
				LC.LisenceName_5 = ct;
			}
			if (line.Equals(LInfo[5].LicenseFeatureName, StringComparison.CurrentCultureIgnoreCase))
			{
				LC.LisenceName_6 = ct;
			}

			return line;
		}
		#endregion

		#region ライセンス使用時間と日数のカウンター
		/// <summary>
		/// Adds tmpSpan to the span of every slot whose feature name matches LicType,
		/// case-insensitively, and returns tmpKeeper. An unmatched LicType returns it unchanged.
		/// </summary>
		private LicTimeKeeper LTimeCounter(LicTimeKeeper tmpKeeper, TimeSpan tmpSpan, string LicType)
		{
			//使用時間
			if (LicType.Equals(LInfo[0].LicenseFeatureName, StringComparison.CurrentCultureIgnoreCase))
			{
				tmpKeeper.SpanLisenceName_1 += tmpSpan;
			}
			if (LicType.Equals(LInfo[1].LicenseFeatureName, StringComparison.CurrentCultureIgnoreCase))
			{
				tmpKeeper.SpanLisenceName_2 += tmpSpan;
			}
			if (LicType.Equals(LInfo[2].LicenseFeatureName, StringComparison.CurrentCultureIgnoreCase))
			{
				tmpKeeper.SpanLisenceName_3 += tmpSpan;
			}
			if (LicType.Equals(LInfo[3].LicenseFeatureName, StringComparison.CurrentCultureIgnoreCase))
			{
				tmpKeeper.SpanLisenceName_4 += tmpSpan;
			}
			if (LicType.Equals(LInfo[4].LicenseFeatureName, StringComparison.CurrentCultureIgnoreCase))
			{
				tmpKeeper.SpanLisenceName_5 += tmpSpan;
			}
			if (LicType.Equals(LInfo[5].LicenseFeatureName, StringComparison.CurrentCultureIgnoreCase))
			{
				tmpKeeper.SpanLisenceName_6 += tmpSpan;
			}

			return tmpKeeper;
		}
		#endregion
		#region ライセンス使用時間、数、案件の削除
		//ライセンスが0件のレコードの件数を数える
		private int GetDelLicenseNum()
		{
			// Counts how many of the six license-count controls are below 1, giving a result from
			// 0 to 6.
			int delCt = 0;
			if (this.numLicName_1.Value == 0) { delCt += 1; }
			if (this.numLicName_2.Value < 1) { delCt += 1; }
			if (this.numLicName_3.Value < 1) { delCt += 1; }
			if (this.numLicName_4.Value < 1) { delCt += 1; }
			if (this.numLicName_5.Value < 1) { delCt += 1; }
			if (this.numLicName_6.Value < 1) { delCt += 1; }

			return delCt;
		}

		//Excelでライセンス数を0件のレコードの行を削除する
		private int DelNoneLicRecRows(ref Microsoft.Office.Interop.Excel.Worksheet sheet)
		{
			// Deletes rows 7 down to 3 for features 6 down to 2 whose count is 0. Working
			// bottom-up keeps the addresses still to be checked from shifting. Row 2 (feature 1)
			// is never deleted.
			Microsoft.Office.Interop.Excel.Range rgR;

			//A1セルを取得
			rgR = (Microsoft.Office.Interop.Excel.Range)sheet.Range["A1", Type.Missing];
			int delCt;
			delCt = 0;

			//使用されていないライセンスの行を削る

			if (this.numLicName_6.Value == 0)
			{
				((Microsoft.Office.Interop.Excel.Range)sheet.Range["A7", Type.Missing]).EntireRow.Delete(1);
				delCt = delCt + 1;
			}
			if (this.numLicName_5.Value == 0)
			{
				((Microsoft.Office.Interop.Excel.Range)sheet.Range["A6", Type.Missing]).EntireRow.Delete(1);
				delCt = delCt + 1;
			}
			if (this.numLicName_4.Value == 0)
			{
				((Microsoft.Office.Interop.Excel.Range)sheet.Range["A5", Type.Missing]).EntireRow.Delete(1);
				delCt = delCt + 1;
			}
			if (this.numLicName_3.Value == 0)
			{
				((Microsoft.Office.Interop.Excel.Range)sheet.Range["A4", Type.Missing]).EntireRow.Delete(1);
				delCt = delCt + 1;
			}
			if (this.numLicName_2.Value == 0)
			{
				((Microsoft.Office.Interop.Excel.Range)sheet.Range["A3", Type.Missing]).EntireRow.Delete(1);
				delCt = delCt + 1;
			}


			// The returned value is 7 minus the number of deleted rows, i.e. the last data row
			// left. Example: features 3 and 5 at 0 → rows 6 and 4 are deleted, delCt = 2, and the
			// method returns 5. Five deletions at most are possible, so every case is covered.
			int val = 0;

			if (delCt == 0)
			{
				val = 7;
			}
			else if (delCt == 1)
			{

				val = 6;
			}
			else if (delCt == 2)
			{
				val = 5;
			}
			else if (delCt == 3)
			{
				val = 4;
			}
			else if (delCt == 4)
			{
				val = 3;
			}
			else if (delCt == 5)
			{
				val = 2;
			}

			return val;
		}

		//ワークシートに対してセルの削除を行う
		private string DelNoneLicRecColumns(ref Microsoft.Office.Interop.Excel.Worksheet sheet)
		{
			// Same scheme as the row version, applied to columns G down to C for features 6 down
			// to 2. Column B (feature 1) is always kept. Deleting right-to-left keeps the
			// remaining letters valid.
			Microsoft.Office.Interop.Excel.Range rgR;

			//A1セルを取得
			rgR = (Microsoft.Office.Interop.Excel.Range)sheet.Range["A1", Type.Missing];
			int delCt;
			delCt = 0;

			if (this.numLicName_6.Value == 0)
			{
				((Microsoft.Office.Interop.Excel.Range)sheet.Range["G1"]).EntireColumn.Delete(1);
				delCt = delCt + 1;
			}
			if (this.numLicName_5.Value == 0)
			{
				((Microsoft.Office.Interop.Excel.Range)sheet.Range["F1"]).EntireColumn.Delete(1);
				delCt = delCt + 1;
			}
			if (this.numLicName_4.Value == 0)
			{
				((Microsoft.Office.Interop.Excel.Range)sheet.Range["E1"]).EntireColumn.Delete(1);
				delCt = delCt + 1;
			}
			if (this.numLicName_3.Value == 0)
			{
				((Microsoft.Office.Interop.Excel.Range)sheet.Range["D1"]).EntireColumn.Delete(1);
				delCt = delCt + 1;
			}
			if (this.numLicName_2.Value == 0)
			{
				((Microsoft.Office.Interop.Excel.Range)sheet.Range["C1"]).EntireColumn.Delete(1);
				delCt = delCt + 1;
			}

			//除外して0件じゃない時のシフトされたアルファベットを返す

			string str = null;

			// Returns the letter of the last column left, counting back from G. Example: two
			// deletions → "E"; five → "B".
			if (delCt == 0)
			{
				str = "G";
			}
			else if (delCt == 1)
			{
				str = "F";
			}
			else if (delCt == 2)
			{
				str = "E";
			}
			else if (delCt == 3)
			{
				str = "D";
			}
			else if (delCt == 4)
			{
				str = "C";
			}
			else if (delCt == 5)
			{
				str = "B";
			}

			return str;
		}
		#endregion

		//指定した行（nullが出てくるまで）数を返す
		private int GetNullRows(ref Microsoft.Office.Interop.Excel.Worksheet sheet, int i, string clm)
		{
			// Walks down column clm from row i until it reaches a cell whose Value2 is null. It
			// returns the distance to that empty row minus one. Example: i = 2, rows 2–5 filled,
			// row 6 empty → ct = 6, returns 3. If row i itself is empty, the result is -1.
			Microsoft.Office.Interop.Excel.Range rgR;

			//*指定した列の行に
			rgR = (Microsoft.Office.Interop.Excel.Range)sheet.Range[clm + i, Type.Missing];

			int ct = i;

			//値が無くなるまで行数を増やして参照
			while (rgR.Value2 != null)
			{
				ct++;
				rgR = (Microsoft.Office.Interop.Excel.Range)sheet.Range[clm + ct, Type.Missing];
			}

			int retCt = ct - i - 1;

			return retCt;
		}

		#region カウンターを0に戻す（なぜか終了時に本体でたたき起こされているので消さないように）
		private void CounterClear()
		{
			// Puts all six feature counters back to zero so that a new count starts clean.
			this.LC.LisenceName_1 = 0;
			this.LC.LisenceName_2 = 0;
			this.LC.LisenceName_3 = 0;
			this.LC.LisenceName_4 = 0;
			this.LC.LisenceName_5 = 0;
			this.LC.LisenceName_6 = 0;
		}
		#endregion

		
		 /// <summary>
		 /// Checks the inputs in a fixed order. The first failure shows its message and returns
		 /// false, so at most one message appears per call.
		 /// </summary>
		 private bool checkStartSet()
		{
			//InputPath
			if (tbxInputPath.Text == "")
			{
				MessageBox.Show(Resources.MSG_018, Program.APP_NAME);
                return false;
            }
			//OutputPath
			if (tbxOutputPath.Text == "")
			{
				MessageBox.Show(Resources.MSG_019, Program.APP_NAME);
                return false;
            }
			if (!File.Exists(tbxInputPath.Text))
			{
				MessageBox.Show(Resources.MSG_020, Program.APP_NAME);
                return false;
            }
			if (!Directory.Exists(tbxOutputPath.Text))
			{
				MessageBox.Show(Resources.MSG_021, Program.APP_NAME);
                return false;
            }
			//Dete（開始）
			if(!checkDateTerm(startDate))
			{
				return false;
			}
			//Time
			if (string.IsNullOrEmpty(cmbstrH.Text.Trim()) ||
				string.IsNullOrEmpty(cmbstrM.Text.Trim()) ||
				string.IsNullOrEmpty(cmbendH.Text.Trim()) ||
				string.IsNullOrEmpty(cmbendM.Text.Trim()))
			{
				MessageBox.Show(Resources.MSG_022, Program.APP_NAME);
                return false;
            }
			else
			{
				if (!checkTimeTerm(cmbstrH, true))
				{
					return false;
				}
            }
			//Day
			if (!(checkSun.Checked || checkMon.Checked || checkTue.Checked || checkWed.Checked || checkThu.Checked || checkFri.Checked || checkSat.Checked))
			{
				MessageBox.Show(Resources.MSG_023, Program.APP_NAME);
                return false;
            }

			//問題なければtrue
			return true;
        }

		//チェックされている曜日情報を結合する
		private string toWeekString()
		{
			// Joins the checked day names in Sunday-to-Saturday order with no separator, e.g.
			// Monday + Friday → "MondayFriday". With nothing checked, the result is empty.
			var sb = string.Empty;

			if (checkSun.Checked)
				sb += "Sunday";
			if (checkMon.Checked)
				sb += "Monday";
			if (checkTue.Checked)
				sb += "Tuesday";
			if (checkWed.Checked)
				sb += "Wednesday";
			if (checkThu.Checked)
				sb += "Thursday";
			if (checkFri.Checked)
				sb += "Friday";
			if (checkSat.Checked)
				sb += "Saturday";

			return sb;
		}

		#region　日付の表記を直すだけ
		private string ChangeDateGraph(string sDate)
		{

			DateTime tmp = DateTime.Now;

			// Parses with the current culture. On failure it returns "", which LicOverCounter
			// treats as "no date yet". In the format string, "/" is replaced by the culture's date
			// separator.
			if (DateTime.TryParse(sDate, out tmp))
			{
				return tmp.ToString("yyyy/MM/dd");
			}
			return "";
		}
		#endregion

		/// <summary>
		/// Reads the "InputValue" section of the ini file into the form's controls. The
		/// 256-character buffer is reused for every key and overwritten by each call, so a value
		/// longer than the buffer comes back cut off.
		/// </summary>
		private void ReadIniInf(string iniPath)
		{
			#region ini設定ファイルの読み取り
			//入力ファイルパスキー
			string tmpStr = string.Empty;
			//ファイル名の出力先で使う
			StringBuilder keyStr = new StringBuilder(256);

			// The input path is loaded only when the box is still empty. A saved path whose folder
			// is modulePath is discarded and the box left blank.
			if (tbxInputPath.Text == "")
			{
				#region Input
				GetPrivateProfileString("InputValue", "LogFilePath", "", keyStr, (uint)keyStr.Capacity, iniPath);
				tmpStr = Convert.ToString(keyStr);
				//フォルダ直下見た時その中のログフォルダが見つかった時
				if (!string.IsNullOrEmpty(tmpStr) && Path.GetDirectoryName(tmpStr).Equals(this.modulePath))
				{
					tmpStr = string.Empty;
				}
				tbxInputPath.Text = tmpStr;
				#endregion
			}

			#region Output
			GetPrivateProfileString("InputValue", "OutputFolder", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			tbxOutputPath.Text = tmpStr;
			#endregion

			#region Date
			GetPrivateProfileString("InputValue", "DateStart", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			startDate.Value = ConvertDate(tmpStr);

			GetPrivateProfileString("InputValue", "DateEnd", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			EndDate.Value = ConvertDate(tmpStr);
			#endregion

			#region Day
			// Day boxes are only ever set to checked here, never cleared. Days already checked
			// stay checked whatever the ini says; only the exact value "1" checks a box.
			GetPrivateProfileString("InputValue", "Sun", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			if (tmpStr == "1") { this.checkSun.Checked = true; }

			GetPrivateProfileString("InputValue", "Mon", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			if (tmpStr == "1") { this.checkMon.Checked = true; }

			GetPrivateProfileString("InputValue", "Tue", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			if (tmpStr == "1") { this.checkTue.Checked = true; }

			GetPrivateProfileString("InputValue", "Wed", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			if (tmpStr == "1") { this.checkWed.Checked = true; }

			GetPrivateProfileString("InputValue", "Thu", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			if (tmpStr == "1") { this.checkThu.Checked = true; }

			GetPrivateProfileString("InputValue", "Fri", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			if (tmpStr == "1") { this.checkFri.Checked = true; }

			GetPrivateProfileString("InputValue", "Sat", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			if (tmpStr == "1") { this.checkSat.Checked = true; }
			#endregion

			#region Time
			GetPrivateProfileString("InputValue", "StartHour", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			if (!string.IsNullOrEmpty(tmpStr) && this.IsTimeByKind(TimeKind.Hour, tmpStr, false))
			{
				// The hour is accepted only if IsTimeByKind approves it, then normalised through
				// int.Parse, e.g. "05" becomes "5".
				this.cmbstrH.Text = int.Parse(tmpStr).ToString();
			}

			GetPrivateProfileString("InputValue", "StartMin", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			if (!string.IsNullOrEmpty(tmpStr) && this.IsTimeByKind(TimeKind.Minutes, tmpStr, false))
			{
				// Minutes are normalised the same way, except that 0 is shown as "00".
				string tmpMin = int.Parse(tmpStr).ToString();
				this.cmbstrM.Text = tmpMin.Equals("0") ? "00" : tmpMin;
			}

			GetPrivateProfileString("InputValue", "FinishHour", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			if (!string.IsNullOrEmpty(tmpStr) && this.IsTimeByKind(TimeKind.Hour, tmpStr, false))
			{
				this.cmbendH.Text = int.Parse(tmpStr).ToString();
			}

			GetPrivateProfileString("InputValue", "FinishMin", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			if (!string.IsNullOrEmpty(tmpStr) && this.IsTimeByKind(TimeKind.Minutes, tmpStr, false))
			{
				string tmpMin = int.Parse(tmpStr).ToString();
				this.cmbendM.Text = tmpMin.Equals("0") ? "00" : tmpMin;
			}
			#endregion

			#region その他
			GetPrivateProfileString("InputValue", "Ranking", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			this.numRank.Text = string.IsNullOrEmpty(tmpStr) ? "0" : tmpStr;
			#endregion

			#region ライセンス名
			GetPrivateProfileString("InputValue", "Lic_LicenseName_1", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			// Feature 1 defaults to "1" when its value is empty or "0". Feature 1 has no delete
			// branch in DelNoneLicRecRows or DelNoneLicRecColumns, so its row and column are
			// always kept. Features 2–6 default to "0".
			this.numLicName_1.Text = string.IsNullOrEmpty(tmpStr) || tmpStr.Equals("0") ? "1" : tmpStr;

			GetPrivateProfileString("InputValue", "Lic_LicenseName_2", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			this.numLicName_2.Text = string.IsNullOrEmpty(tmpStr) ? "0" : tmpStr;

			GetPrivateProfileString("InputValue", "Lic_LicenseName_3", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			this.numLicName_3.Text = string.IsNullOrEmpty(tmpStr) ? "0" : tmpStr;

			GetPrivateProfileString("InputValue", "Lic_LicenseName_4", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			this.numLicName_4.Text = string.IsNullOrEmpty(tmpStr) ? "0" : tmpStr;

			GetPrivateProfileString("InputValue", "Lic_LicenseName_5", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			this.numLicName_5.Text = string.IsNullOrEmpty(tmpStr) ? "0" : tmpStr;

			GetPrivateProfileString("InputValue", "Lic_LicenseName_6", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			this.numLicName_6.Text = string.IsNullOrEmpty(tmpStr) ? "0" : tmpStr;
			#endregion

			#region ユーザグループ
			GetPrivateProfileString("InputValue", "UserGroupFilePath", "", keyStr, (uint)keyStr.Capacity, iniPath);
			tmpStr = Convert.ToString(keyStr);
			this.txtUserGroupFilePath.Text = tmpStr;
			#endregion
			#endregion
		}

	}
}
