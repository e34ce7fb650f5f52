using System;
using System.Collections.Generic;

namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
    public partial class MainForm
    {
        /// <summary>
        /// ログ行の区分(IN/OUT か DENIED か)
        /// </summary>
        private enum CountKbn
        {
            InOut = 0,
            Denied = 2
        }

        /// <summary>
        /// Excelグラフの使用時間の単位
        /// </summary>
        private enum TimeKind
        {
            Hour,
            Minutes
        }

        /// <summary>
        /// ライセンス情報(FNLManager.ini [SettingLicenseInfo] の1件)
        /// </summary>
        private struct LicInfo
        {
            public string LicenseName;
            public string LicenseFeatureName;
            public string SeparateChar;
        }

        /// <summary>
        /// ライセンス1～6の同時使用数
        /// </summary>
        private struct LicCounter
        {
            public int LisenceName_1;
            public int LisenceName_2;
            public int LisenceName_3;
            public int LisenceName_4;
            public int LisenceName_5;
            public int LisenceName_6;
        }

        /// <summary>
        /// ユーザー(またはグループ)ごとのライセンス1～6の使用時間
        /// </summary>
        private struct LicTimeKeeper
        {
            public string stUser;
            public TimeSpan SpanLisenceName_1;
            public TimeSpan SpanLisenceName_2;
            public TimeSpan SpanLisenceName_3;
            public TimeSpan SpanLisenceName_4;
            public TimeSpan SpanLisenceName_5;
            public TimeSpan SpanLisenceName_6;
        }

        /// <summary>
        /// 時間帯ごとのライセンス利用数(ライセンスのフィーチャー名ごと)
        /// </summary>
        private class LicenseCount
        {
            public Dictionary<string, int> Count = new Dictionary<string, int>();
        }

        private partial class TimePart
        {
            /// <summary>
            /// ログ1件(日付,時刻,区分,ライセンス,ユーザー,ホスト,利用数)を時間帯に登録し、
            /// 時間帯ごとの同時使用の最大値を残す
            /// </summary>
            internal void SetLogData(string[] logData)
            {
                string licType = logData[3];
                int licCount = int.Parse(logData[6]);
                DateTime datetime = DateTime.Parse(logData[0] + " " + logData[1]);
                // 時間帯(1:日単位 2:時間単位 3:15分単位)
                string key = "00:00";
                if (this._mode == 2 || this._mode == 3)
                {
                    int min = this._mode == 2 ? 0 : datetime.Minute / 15 * 15;
                    key = datetime.Hour.ToString("00") + ":" + min.ToString("00");
                    // 区切りの時刻以外は、前回の利用数がそれより多ければ前回の利用数とする
                    int preLic;
                    if ((datetime.Minute != min || datetime.Second != 0) && this._preUseLicenseCount.Count.TryGetValue(licType, out preLic) && preLic > licCount)
                    {
                        licCount = preLic;
                    }
                }
                // ライセンス数のセット(同時起動の最大値を記憶しておく)
                MainForm.LicenseCount license;
                if (!this._timeList.TryGetValue(key, out license))
                {
                    license = new MainForm.LicenseCount();
                    this._timeList.Add(key, license);
                }
                int max;
                license.Count.TryGetValue(licType, out max);
                license.Count[licType] = Math.Max(max, licCount);
                // 前回のライセンス利用数を保存しておく
                this._preUseLicenseCount.Count[licType] = int.Parse(logData[6]);
            }
        }
    }
}
