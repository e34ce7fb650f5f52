using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private void TotalWorkTime()
		{
			List<LicTimeKeeper> totalTime = new List<LicTimeKeeper>();
			bool useGroupFile = false;
			if (txtUserGroupFilePath.Text != string.Empty)
			{
				useGroupFile = true;
			}
			string weekDays = toWeekString();

			// Hours (one decimal) of a usage span
			Func<TimeSpan, string> toHours = usageSpan =>
			{
				decimal hours = (decimal)(usageSpan.Hours + usageSpan.Days * 24) + (decimal)usageSpan.Minutes / 60m;
				hours = Math.Round(hours, 1, MidpointRounding.AwayFromZero);
				return hours.ToString();
			};

			// Splits a checkout/checkin pair into daily spans inside the work-time range, date range and weekdays
			Func<int, int, List<TimeSpan>> getWorkSpans = (outRow, inRow) =>
			{
				DateTime checkOut = DateTime.Parse(LicenseArr[outRow, 0] + " " + LicenseArr[outRow, 1]);
				DateTime checkIn = DateTime.Parse(LicenseArr[inRow, 0] + " " + LicenseArr[inRow, 1]);
				DateTime outDay = DateTime.Parse(LicenseArr[outRow, 0]);
				DateTime inDay = DateTime.Parse(LicenseArr[inRow, 0]);
				TimeSpan dayCount = inDay.AddDays(1) - outDay;
				DateTime[,] periods = new DateTime[dayCount.Days, 2];
				DateTime workStart = outDay.AddHours(double.Parse(cmbstrH.Text));
				workStart = workStart.AddMinutes(double.Parse(cmbstrM.Text));
				DateTime workEnd = outDay.AddHours(double.Parse(cmbendH.Text));
				workEnd = workEnd.AddMinutes(double.Parse(cmbendM.Text));
				for (int day = 0; day <= periods.GetUpperBound(0); day++)
				{
					if (day == 0 || day == periods.GetUpperBound(0))
					{
						if (workStart <= checkOut & checkOut <= workEnd)
						{
							periods[day, 0] = checkOut;
						}
						else if (checkOut < workStart)
						{
							periods[day, 0] = workStart;
						}
						else if (workEnd < checkIn)
						{
							periods[day, 0] = workEnd;
							periods[day, 1] = workEnd;
						}
						if (workStart <= checkIn & checkIn <= workEnd)
						{
							periods[day, 1] = checkIn;
						}
						else if (checkIn < workStart)
						{
							periods[day, 0] = workStart;
							periods[day, 1] = workStart;
						}
						else if (workEnd < checkIn)
						{
							periods[day, 1] = workEnd;
						}
					}
					else
					{
						periods[day, 0] = workStart;
						periods[day, 1] = workEnd;
					}
					workStart = workStart.AddDays(1);
					workEnd = workEnd.AddDays(1);
				}
				List<TimeSpan> spans = new List<TimeSpan>();
				for (int day = 0; day <= periods.GetUpperBound(0); day++)
				{
					DateTime rangeStart = DateTime.Parse(startDate.Text);
					DateTime rangeEnd = DateTime.Parse(EndDate.Text);
					rangeEnd = rangeEnd.AddDays(1);
					if (rangeStart <= periods[day, 0] & periods[day, 1] < rangeEnd)
					{
						if (weekDays.IndexOf(periods[day, 0].DayOfWeek.ToString()) >= 0)
						{
							spans.Add(periods[day, 1] - periods[day, 0]);
						}
					}
				}
				return spans;
			};

			// Name column plus the hours of the six licenses
			Func<List<LicTimeKeeper>, string[,]> toHoursTable = keepers =>
			{
				string[,] table = new string[keepers.Count, 7];
				for (int row = 0; row < keepers.Count; row++)
				{
					table[row, 0] = keepers[row].stUser;
					table[row, 1] = toHours(keepers[row].SpanLisenceName_1);
					table[row, 2] = toHours(keepers[row].SpanLisenceName_2);
					table[row, 3] = toHours(keepers[row].SpanLisenceName_3);
					table[row, 4] = toHours(keepers[row].SpanLisenceName_4);
					table[row, 5] = toHours(keepers[row].SpanLisenceName_5);
					table[row, 6] = toHours(keepers[row].SpanLisenceName_6);
				}
				return table;
			};

			for (int outIdx = 0; outIdx < LicenseArr.GetLength(0); outIdx++)
			{
				if (LicenseArr[outIdx, 2] == OUT)
				{
					int keyColumn = 0;
					if (radioFullName.Checked)
					{
						keyColumn = 4;
					}
					else if (radioLogin.Checked)
					{
						keyColumn = 5;
					}
					else if (radioMachine.Checked)
					{
						keyColumn = 6;
					}
					string userKey = LicenseArr[outIdx, keyColumn];
					string licenseName = LicenseArr[outIdx, 3];
					for (int inIdx = outIdx; inIdx < LicenseArr.GetLength(0); inIdx++)
					{
						if (LicenseArr[inIdx, 2] == IN & LicenseArr[inIdx, keyColumn] == userKey & LicenseArr[inIdx, 3] == licenseName)
						{
							foreach (TimeSpan span in getWorkSpans(outIdx, inIdx))
							{
								bool found = false;
								for (int k = 0; k < totalTime.Count; k++)
								{
									if (userKey == totalTime[k].stUser)
									{
										totalTime[k] = LTimeCounter(totalTime[k], span, licenseName);
										found = true;
										break;
									}
								}
								if (!found)
								{
									LicTimeKeeper newKeeper = new LicTimeKeeper();
									newKeeper.stUser = userKey;
									newKeeper = LTimeCounter(newKeeper, span, licenseName);
									totalTime.Add(newKeeper);
								}
							}
							break;
						}
					}
				}
			}

			string[,] userHours = toHoursTable(totalTime);

			// Hours the owned licenses could be used in the selected days
			DateTime dayStart = DateTime.Parse(startDate.Text);
			DateTime dayEnd = DateTime.Parse(startDate.Text);
			dayStart = dayStart.AddHours(double.Parse(cmbstrH.Text));
			dayStart = dayStart.AddMinutes(double.Parse(cmbstrM.Text));
			dayEnd = dayEnd.AddHours(double.Parse(cmbendH.Text));
			dayEnd = dayEnd.AddMinutes(double.Parse(cmbendM.Text));
			TimeSpan dailySpan = dayEnd - dayStart;
			int workDays = 0;
			for (DateTime date = DateTime.Parse(startDate.Text); date <= DateTime.Parse(EndDate.Text); date = date.AddDays(1))
			{
				if (weekDays.IndexOf(date.DayOfWeek.ToString()) >= 0)
				{
					workDays++;
				}
			}
			decimal availableHours = ((decimal)dailySpan.Hours + (decimal)dailySpan.Minutes / 60m) * (decimal)workDays;

			// Columns: available, used, used %, unused %
			decimal[,] usage = new decimal[6, 4];
			usage[0, 0] = availableHours * decimal.Parse(numLicName_1.Value.ToString());
			usage[1, 0] = availableHours * decimal.Parse(numLicName_2.Value.ToString());
			usage[2, 0] = availableHours * decimal.Parse(numLicName_3.Value.ToString());
			usage[3, 0] = availableHours * decimal.Parse(numLicName_4.Value.ToString());
			usage[4, 0] = availableHours * decimal.Parse(numLicName_5.Value.ToString());
			usage[5, 0] = availableHours * decimal.Parse(numLicName_6.Value.ToString());
			for (int row = 0; row <= userHours.GetUpperBound(0); row++)
			{
				for (int lic = 0; lic < 6; lic++)
				{
					usage[lic, 1] = Math.Round(usage[lic, 1] + decimal.Parse(userHours[row, lic + 1]), 1, MidpointRounding.AwayFromZero);
				}
			}
			for (int lic = 0; lic <= usage.GetUpperBound(0); lic++)
			{
				if (usage[lic, 0] > decimal.Zero)
				{
					usage[lic, 2] = Math.Round(usage[lic, 1] / usage[lic, 0] * 100m, 2, MidpointRounding.AwayFromZero);
					usage[lic, 3] = 100m - usage[lic, 2];
				}
			}

			// Per-license ranking of the users
			string[][,] rankings = new string[6][,];
			for (int lic = 0; lic < 6; lic++)
			{
				rankings[lic] = new string[userHours.GetUpperBound(0) + 1, 2];
				for (int row = 0; row <= rankings[lic].GetUpperBound(0); row++)
				{
					rankings[lic][row, 0] = userHours[row, 0];
					rankings[lic][row, 1] = userHours[row, lic + 1];
				}
				SortLicTime(ref rankings[lic]);
			}

			Excel.Application excelApp = new Excel.Application();
			excelApp.DisplayAlerts = false;
			Excel.Workbooks workbooks = excelApp.Workbooks;
			Excel.Workbook workbook = workbooks.Open(outPath);
			Excel.Sheets sheets = null;

			Func<string, Excel.Worksheet> addSheet = sheetName =>
			{
				Excel.Worksheet active = (Excel.Worksheet)workbook.ActiveSheet;
				sheets = workbook.Worksheets;
				sheets.Add(Type.Missing, active);
				Excel.Worksheet added = (Excel.Worksheet)workbook.ActiveSheet;
				added.Name = sheetName;
				return added;
			};

			// Writes the table and turns the text cells into numbers by multiplying them with 1
			Action<Excel.Worksheet, string, string[,], int> writeAsNumbers = (target, topLeft, data, numberColumns) =>
			{
				Excel.Range block = target.Range[topLeft];
				block = block.get_Resize(data.GetLength(0), data.GetLength(1));
				block.set_Value(Type.Missing, data);
				target.Cells[1, 1] = 1;
				block = target.Range["A1"];
				block = block.get_Resize(1, 1);
				block.Copy();
				block = target.Range["B2"];
				block = block.get_Resize(data.GetLength(0), numberColumns);
				block.PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationMultiply);
				Marshal.ReleaseComObject(block);
			};

			// Usage overview
			Excel.Worksheet sheet = addSheet(Properties.Resources.sheetName3);
			string[,] usageText = new string[usage.GetLength(0), 4];
			for (int lic = 0; lic <= usageText.GetUpperBound(0); lic++)
			{
				usageText[lic, 0] = usage[lic, 0].ToString();
				usageText[lic, 1] = usage[lic, 1].ToString();
				usageText[lic, 2] = usage[lic, 2].ToString();
				usageText[lic, 3] = usage[lic, 3].ToString();
			}
			writeAsNumbers(sheet, "B2", usageText, 4);
			sheet.Cells[1, 1] = Properties.Resources.sheet3_Cell1;
			sheet.Cells[1, 2] = Properties.Resources.sheet3_Cell2;
			sheet.Cells[1, 3] = Properties.Resources.sheet3_Cell3;
			sheet.Cells[1, 4] = Properties.Resources.sheet3_Cell4;
			sheet.Cells[1, 5] = Properties.Resources.sheet3_Cell5;
			for (int lic = 0; lic < 6; lic++)
			{
				sheet.Cells[lic + 2, 1] = LInfo[lic].LicenseName;
			}
			sheet.Columns.AutoFit();

			Excel.ChartObjects chartObjects = (Excel.ChartObjects)sheet.ChartObjects();
			Excel.Range range;
			int lastRow = DelNoneLicRecRows(ref sheet);
			for (int row = 2; row <= lastRow; row++)
			{
				range = sheet.Range["A" + row, "E" + row];
				double pieLeft = double.Parse(range.Width.ToString());
				double pieTop = double.Parse(range.Height.ToString()) * (row - 1) + 300 * (row - 2);
				Excel.Chart pieChart = chartObjects.Add(pieLeft, pieTop, 400, 300).Chart;
				range = sheet.Range["D" + row, "E" + row];
				pieChart.ChartWizard(range, Type.Missing, Type.Missing, Excel.XlRowCol.xlRows, Type.Missing, Type.Missing, 1, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
				pieChart.ChartType = Excel.XlChartType.xlPie;
				pieChart.ApplyDataLabels(Excel.XlDataLabelsType.xlDataLabelsShowPercent, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, true, Type.Missing, Type.Missing);
				Excel.Series pieSeries = ((Excel.SeriesCollection)pieChart.SeriesCollection()).Item(1);
				pieSeries.XValues = sheet.Range["D1", "E1"];
				range = sheet.Range["A" + row];
				pieSeries.Name = range.Value2.ToString();
			}
			range = sheet.Range["A1"];
			range.Select();

			// Hours per user
			sheet = addSheet(Properties.Resources.sheetName4);
			if (totalTime.Count > 0)
			{
				writeAsNumbers(sheet, "A2", userHours, 6);
			}
			sheet.Cells[1, 1] = Properties.Resources.sheet4_Cell1;
			for (int lic = 0; lic < 6; lic++)
			{
				sheet.Cells[1, lic + 2] = LInfo[lic].LicenseName;
			}
			sheet.Columns.AutoFit();
			if (totalTime.Count > 0)
			{
				string lastColumn = DelNoneLicRecColumns(ref sheet);
				chartObjects = (Excel.ChartObjects)sheet.ChartObjects();
				range = sheet.Range["A1", lastColumn + "1"];
				double userLeft = double.Parse(range.Width.ToString());
				double userTop = double.Parse(range.Height.ToString());
				Excel.Chart userChart = chartObjects.Add(userLeft, userTop, 1000, 500).Chart;
				range = sheet.Range["B2", lastColumn + (totalTime.Count + 1).ToString()];
				userChart.ChartWizard(range, Type.Missing, Type.Missing, Excel.XlRowCol.xlColumns, Type.Missing, Type.Missing, 1, Properties.Resources.chart_Title2, Properties.Resources.chart_categoryTitle2, Properties.Resources.chart_valueTitle2, Type.Missing);
				userChart.ChartType = Excel.XlChartType.xlColumnClustered;
				Excel.SeriesCollection userSeriesList = (Excel.SeriesCollection)userChart.SeriesCollection();
				Excel.Series userFirstSeries = userSeriesList.Item(1);
				range = sheet.Range["A2", "A" + (totalTime.Count + 1).ToString()];
				userFirstSeries.XValues = range;
				userFirstSeries.Name = LInfo[0].LicenseName;
				int userDeleted = GetDelLicenseNum();
				for (int col = 2; col <= 6 - userDeleted; col++)
				{
					range = (Excel.Range)sheet.Cells[1, col + 1];
					if (range.Value2 != null)
					{
						userSeriesList.Item(col).Name = range.Value2.ToString();
					}
				}
			}
			range = sheet.Range["A1"];
			range.Select();

			// Ranking per license
			sheet = addSheet(Properties.Resources.sheetName5);
			NumericUpDown[] licenseCounts = { numLicName_1, numLicName_2, numLicName_3, numLicName_4, numLicName_5, numLicName_6 };
			int rankRow = 0;
			int rankCount = 0;
			rankRow = WriteRank(ref sheet, rankings[0], rankRow, LInfo[0].LicenseName);
			rankCount++;
			for (int lic = 1; lic < 6; lic++)
			{
				if (licenseCounts[lic].Value > decimal.Zero)
				{
					rankRow = WriteRank(ref sheet, rankings[lic], rankRow + 2, LInfo[lic].LicenseName);
					rankCount++;
				}
			}
			sheet.Columns.AutoFit();
			int blockRow = 1;
			chartObjects = (Excel.ChartObjects)sheet.ChartObjects();
			if (rankCount > 0)
			{
				for (int chartNo = 1; chartNo <= rankCount; chartNo++)
				{
					range = sheet.Range["A1", "D1"];
					double rankLeft = double.Parse(range.Width.ToString());
					double rankTop = double.Parse(range.Height.ToString()) * chartNo + 300 * (chartNo - 1);
					Excel.Chart rankChart = chartObjects.Add(rankLeft, rankTop, 400, 300).Chart;
					int rankRows = GetNullRows(ref sheet, blockRow, "A");
					range = sheet.Range["D" + (blockRow + 1), "D" + (blockRow + rankRows)];
					rankChart.ChartWizard(range, Type.Missing, Type.Missing, Excel.XlRowCol.xlColumns, Type.Missing, Type.Missing, 1, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
					rankChart.ChartType = Excel.XlChartType.xlPie;
					rankChart.ApplyDataLabels(Excel.XlDataLabelsType.xlDataLabelsShowPercent, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, true, Type.Missing, Type.Missing);
					Excel.Series rankSeries = ((Excel.SeriesCollection)rankChart.SeriesCollection()).Item(1);
					rankSeries.XValues = sheet.Range["B" + (blockRow + 1), "B" + (blockRow + rankRows)];
					range = (Excel.Range)sheet.Cells[blockRow, 4];
					if (rankRows > 0)
					{
						rankSeries.Name = range.Value2.ToString();
					}
					blockRow = blockRow + rankRows + 2;
				}
			}
			range = sheet.Range["A1"];
			range.Select();

			// Hours per user group
			if (useGroupFile)
			{
				List<LicTimeKeeper> groupTime = new List<LicTimeKeeper>();
				for (int g = 0; g < userGrData.groupNameList.Count; g++)
				{
					LicTimeKeeper groupKeeper = new LicTimeKeeper();
					groupKeeper.stUser = userGrData.groupNameList[g];
					groupTime.Add(groupKeeper);
				}
				Func<string, int> findGroup = grpName =>
				{
					for (int g = 0; g < groupTime.Count; g++)
					{
						if (grpName == groupTime[g].stUser)
						{
							return g;
						}
					}
					return -1;
				};
				for (int groupOutIdx = 0; groupOutIdx < LicenseArr.GetLength(0); groupOutIdx++)
				{
					if (LicenseArr[groupOutIdx, 2] == OUT)
					{
						int loginColumn = 5;
						string login = LicenseArr[groupOutIdx, loginColumn];
						string groupLicense = LicenseArr[groupOutIdx, 3];
						for (int groupInIdx = groupOutIdx; groupInIdx < LicenseArr.GetLength(0); groupInIdx++)
						{
							if (LicenseArr[groupInIdx, 2] == IN & LicenseArr[groupInIdx, loginColumn] == login & LicenseArr[groupInIdx, 3] == groupLicense)
							{
								foreach (TimeSpan groupSpan in getWorkSpans(groupOutIdx, groupInIdx))
								{
									List<string> groupNames = userGrData.GetGroupNameFromUserName(login, Properties.Resources.other_group);
									foreach (string groupName in groupNames)
									{
										int groupIndex = findGroup(groupName);
										if (groupIndex >= 0)
										{
											groupTime[groupIndex] = LTimeCounter(groupTime[groupIndex], groupSpan, groupLicense);
										}
									}
								}
								break;
							}
						}
					}
				}
				string[,] groupHours = toHoursTable(groupTime);

				sheet = addSheet(Properties.Resources.sheetName7);
				if (groupTime.Count > 0)
				{
					writeAsNumbers(sheet, "A2", groupHours, 6);
				}
				sheet.Cells[1, 1] = Properties.Resources.sheet7_Cell1;
				for (int lic = 0; lic < 6; lic++)
				{
					sheet.Cells[1, lic + 2] = LInfo[lic].LicenseName;
				}
				sheet.Columns.AutoFit();
				if (groupTime.Count > 0)
				{
					string groupLastColumn = DelNoneLicRecColumns(ref sheet);
					chartObjects = (Excel.ChartObjects)sheet.ChartObjects();
					range = sheet.Range["A1", groupLastColumn + "1"];
					double groupLeft = double.Parse(range.Width.ToString());
					double groupTop = double.Parse(range.Height.ToString());
					Excel.Chart groupChart = chartObjects.Add(groupLeft, groupTop, 1000, 500).Chart;
					range = sheet.Range["B2", groupLastColumn + (groupTime.Count + 1).ToString()];
					groupChart.ChartWizard(range, Type.Missing, Type.Missing, Excel.XlRowCol.xlColumns, Type.Missing, Type.Missing, 1, Properties.Resources.chart_Title3, Properties.Resources.chart_categoryTitle3, Properties.Resources.chart_valueTitle2, Type.Missing);
					groupChart.ChartType = Excel.XlChartType.xlColumnClustered;
					Excel.SeriesCollection groupSeriesList = (Excel.SeriesCollection)groupChart.SeriesCollection();
					Excel.Series groupFirstSeries = groupSeriesList.Item(1);
					range = sheet.Range["A2", "A" + (groupTime.Count + 1).ToString()];
					groupFirstSeries.XValues = range;
					groupFirstSeries.Name = LInfo[0].LicenseName;
					int groupDeleted = GetDelLicenseNum();
					for (int col = 2; col <= 6 - groupDeleted; col++)
					{
						range = (Excel.Range)sheet.Cells[1, col + 1];
						if (range.Value2 != null)
						{
							groupSeriesList.Item(col).Name = range.Value2.ToString();
						}
					}
				}
				range = sheet.Range["A1"];
				range.Select();
			}

			workbook.SaveAs(outPath, Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange);
			excelApp.Quit();
			Marshal.ReleaseComObject(sheet);
			Marshal.ReleaseComObject(sheets);
			Marshal.ReleaseComObject(workbook);
			Marshal.ReleaseComObject(workbooks);
			Marshal.ReleaseComObject(excelApp);
		}
	}
}
