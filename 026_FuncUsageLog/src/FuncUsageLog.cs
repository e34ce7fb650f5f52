/*
 * Keeps a per-machine usage log of named functions in a Shift_JIS CSV file inside a fixed folder.
 * CallProcess looks for an existing log, loads it as a flat list of comma-split cells, and
 * validates that list. If it is valid, it updates the counters in place and writes it back to the
 * same path. If the log is missing or invalid, it moves any bad file to an error folder, builds a
 * fresh list, and writes it to a file named after the machine's MAC address. The list layout is
 * shared by every class: cells 0–8 hold the header, then each function takes four cells (number,
 * name, count, last-use date).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;

namespace FuncUsageLog {
	class CallMacAddress {
		/// <summary>
		/// Returns the first qualifying adapter's address as six dash-separated pairs, for example
		/// 001A2B3C4D5E becomes 00-1A-2B-3C-4D-5E; on any failure a random number stands in.
		/// </summary>
		public string GetPhysicalAddress() {
			string ret = "";
			List<PhysicalAddress> output = new List<PhysicalAddress>();
			//NICすべてのMACアドレスを取得
			try {
				// Only adapters that are up and are neither loopback nor of unknown type are
				// collected.
				foreach (var nic in NetworkInterface.GetAllNetworkInterfaces()) {
					//アクティブであるかつ不明、ループバックでないならば
					if( ( OperationalStatus.Up == nic.OperationalStatus )
						&& ( NetworkInterfaceType.Unknown != nic.NetworkInterfaceType )
						&& ( NetworkInterfaceType.Loopback != nic.NetworkInterfaceType ) ){
						output.Add( nic.GetPhysicalAddress() );
					}
				}

				// When no adapter qualifies, indexing an empty list throws, and control falls to
				// the catch branch.
				ret = output[0].ToString();

				if (ret == "") {
					//MACアドレスが取得できない場合は乱数で代用
					int rndID =
						new System.Random().Next(0,99999999 );
					// The format pads to twelve digits so the six two-character slices below
					// always fit; 1234567 becomes 000001234567 and then 00-00-01-23-45-67.
					ret = rndID.ToString( "000000000000" );
				}
				//セパレーター付加
				string[] qAddress = new string[6];
				for (int i = 0; i < 6; ++i) {
					// Slices the twelve characters into pairs at offsets 0, 2, …, 10.
					qAddress[i] = ret.Substring(i * 2, 2);
				}
				ret = qAddress[0] + "-"
					+ qAddress[1] + "-"
					+ qAddress[2] + "-"
					+ qAddress[3] + "-"
					+ qAddress[4] + "-"
					+ qAddress[5];
				return ret;
			} catch (Exception) {
				//エラーの場合も同じ処理を行う
				//MACアドレスが取得できない場合は乱数で代用
				int rndID =
					new System.Random().Next(0, 99999999);
				ret = rndID.ToString("000000000000");
				//セパレーター付加
				string[] qAddress = new string[6];
				for (int i = 0; i < 6; ++i) {
					qAddress[i] = ret.Substring(i * 2, 2);
				}
				ret = qAddress[0] + "-"
					+ qAddress[1] + "-"
					+ qAddress[2] + "-"
					+ qAddress[3] + "-"
					+ qAddress[4] + "-"
					+ qAddress[5];
				return ret;
			}
		}
	}

	class DataProcessor {
		//既存のログファイルが正常な場合の操作
		public List<string> SetUpdateData(ref List<string> list, string str) {
			DateTime now = DateTime.Now;

			//更新日時の変更
			list[4] = now.ToString("yyyy/MM/dd HH:mm:ss");
			//更新回数の操作
			list[6] = (int.Parse(list[6]) + 1).ToString();
			//機能名が何番目かを検査
			int loc = list.IndexOf(str);
			// IndexOf returns the first cell anywhere in the list equal to str; the count and date
			// are taken as the next two cells after it.
			if (loc != -1) {
				//既存の機能名なら使用実績を操作
				list[loc + 1] = (int.Parse(list[loc + 1]) + 1).ToString();
				list[loc + 2] = now.ToString("yyyy/MM/dd");
			} else {
				//新規機能を追加
				list.Add((int.Parse(list[list.Count() - 4]) + 1).ToString("00"));
				list.Add(str);
				list.Add("1");
				list.Add(now.ToString("yyyy/MM/dd"));
			}
			//データを返す
			return list;
		}

		//ログファイルが存在しない場合や読取ファイルに不備があった場合の操作
		public List<string> SetNewData(ref List<string> list, string str) {
			//現在時刻を取得
			DateTime now = DateTime.Now;
			//リストの中身を空にする
			list.RemoveRange(0, list.Count());
			//ファイル識別の表示
			list.Add("［出力情報］");
			//作成日時の記入
			list.Add("作成日時");
			// The creation and update times start out equal.
			list.Add(now.ToString("yyyy/MM/dd HH:mm:ss"));
			//更新日時の記入
			list.Add("更新日時");
			list.Add(now.ToString("yyyy/MM/dd HH:mm:ss"));
			//更新回数の記入
			list.Add("更新回数");
			list.Add("1");
			//空行の記入
			list.Add("");
			//新規機能名一覧の取得
			List<string> namelist = new List<string>();
			// Each predefined name gets its own record, numbered from 01 in list order.
			SetNewNameList(ref namelist);
			//実行した機能の表示
			list.Add("［実行情報］");
			//全新規機能を記入
			for (int i = 0; i < namelist.Count(); ++i) {
				list.Add((i + 1).ToString("00"));
				list.Add(namelist[i]);
				// Only the record equal to str starts at count 1 with today's date. The others get
				// count 0 and the fixed date 1900/01/01, which still parses as a date. If str is
				// not in the predefined list, this path adds no record for it.
				if (namelist[i] == str) {
					list.Add("1");
					list.Add(now.ToString("yyyy/MM/dd"));
				} else {
					list.Add("0");
					list.Add("1900/01/01");
				}

			}

			return list;
		}

		//新規ファイルの機能名一覧をセット
		private void SetNewNameList(ref List<string> list) {
			list.Add("スケッチ基準線作成");
			list.Add("二等分線作成");
			list.Add("ノントリムフィレット");
			list.Add("3次元スケッチ点作成");
			list.Add("インボリュート曲線作成");
			list.Add("設計テーブルクリエイター");
			list.Add("モデル寸法一括編集");
			list.Add("条件付き抑制/抑制解除");
			list.Add("平歯車作成");
			list.Add("概形測定");
			list.Add("表示方向アイコン");
			list.Add("穴フィーチャー色付け");
			list.Add("二点間距離測定");
			list.Add("重心点作成");
			list.Add("プロパティ編集");
			list.Add("アセンブリ構成部品並べ替え");
			list.Add("ダイナミッククリアランス出力");
			list.Add("材料ライブラリ一括登録");
			list.Add("アセンブリ材料編集");
			list.Add("角穴中心線作成");
			list.Add("ビューラベル一括編集");
			list.Add("チェーン寸法作成");
			list.Add("線属性一括変更");
			list.Add("図面構成部品置き換え");
			list.Add("穴寸法フォーマットエディター");
			list.Add("画像一括貼付");
			list.Add("ハイトマップ作成");
			list.Add("ネジ/穴位置寸法一覧図作成");
			list.Add("参照切れファイル探査");
			list.Add("構成部品ファイル名変更");
			list.Add("クローンアセンブリ");
			list.Add("公差反映");
			list.Add("フィーチャー名一括変更");
			list.Add("データパック");
			list.Add("コンフィギュレーション分解");
			list.Add("非参照ファイル移動");
			list.Add("構成部品ツリーフォルダ作成");
			list.Add("ファイルバージョンチェッカー");
			list.Add("同名ファイルオープンチェッカー");
			list.Add("未チェックインファイル検索");
			list.Add("背景色指定画面キャプチャ");
			list.Add("ビューキャプチャー");
			list.Add("レイヤー分けDXF出力");
			list.Add("一括印刷/データ変換");
			list.Add("DXF補正出力");
			list.Add("図面連続線/外形線抽出");
			list.Add("図面ソリッド化");
			list.Add("部品表プロパティ登録");
			list.Add("スタディ指定一括解析");
			list.Add("スタディ結果保存先編集");
			list.Add("定型文入力");
			list.Add("プロパティチェック");
			list.Add("隣接要素間寸法一括挿入");
			list.Add("仮想組立検証");
			list.Add("電子印象貼り付け");
			list.Add("アセンブリ構成情報比較");
			list.Add("派生作成/派生検索");
			list.Add("保存場所チェック");
			list.Add("表示言語の設定");
		}
	}

	class FileLoader {
		public FileLoader() {
		}

		//対象ファイルの読み取り
		public void Load(string path, ref List<string> list) {
			// Each line is split on commas and appended, so a label,value line adds two cells, and
			// the header and blank lines add one cell each; this keeps the file aligned with the
			// list indexes. Read errors are swallowed, leaving the list as far as it got.
			try {
				//ファイルを開く
				StreamReader sr =
					new StreamReader(path, Encoding.GetEncoding("Shift_JIS"));
				//ファイルを最後まで読む
				while (sr.EndOfStream == false) {
					string[] str = sr.ReadLine().Split(',');
					list.AddRange(str);
				}
				//ファイルを閉じる
				sr.Close();
			} catch( Exception ) {
			}
		}
	}
	class FileRemover {
		public FileRemover() {
		}

		//異常ファイルを退避
		public void Remove( string path, string pathE ) {
			// The file keeps its base name, gains a yyyyMMddHHmmss suffix and a .csv extension,
			// and moves into pathE; a failed move is ignored.
			DateTime now = DateTime.Now;

			//Errorフォルダが存在しない場合は新規に作成
			if (!Directory.Exists(pathE)) {
				Directory.CreateDirectory(pathE);
			}
			//ファイル名を取得
			string filename = Path.GetFileNameWithoutExtension(path);
			//現在時刻を付加
			filename = filename + "_" + now.ToString("yyyyMMddHHmmss") + ".csv";
			try {
				File.Move(path, pathE + @"\" + filename );
			} catch (Exception) {
			}
		}
	}
	class FileSearcher {
		private string path;
		private string[] fileList;

		/// <summary>
		/// str is the folder to search; it is created on demand by SearchLogFiles.
		/// </summary>
		public FileSearcher(string str) {
			this.path = str;
		}

		//既存のログファイルがあるかを判定
		public bool SearchLogFiles() {
			// Searches only the top folder for files matching FuncUsage_*.csv.
			bool ret = false;

			//対象フォルダが存在しない場合作る
			if (!Directory.Exists(path)) {
				Directory.CreateDirectory(path);
			}

			//検索フォルダから既存のログファイルを検索
			fileList = Directory.GetFiles(this.path, "FuncUsage_*.csv",
				SearchOption.TopDirectoryOnly);

			//なにかしらファイルが存在するならば(対象ファイルは一つのはずなので)
			if (fileList.Any()) {
				ret = true;
			}
			return ret;
		}

		//一つ目の調べたファイルパスを返す
		public string GetFilePath() {
			// Valid only after SearchLogFiles has returned true, since fileList is set there and
			// may otherwise be null or empty; the first match is taken.
			return fileList[0];
		}
	}

	/// <summary>
	/// Writes the list back in the same shape FileLoader reads it, overwriting any existing file.
	/// </summary>
	class FileWriter {
		//作成した使用実績情報をファイルに出力する
		public void Run(string path, List<string> list) {
			//ファイルを開く
			StreamWriter sw = new StreamWriter(path, false, Encoding.GetEncoding("shift_jis"));
			//出力情報を一行ずつ出力
			sw.WriteLine(list[0]);
			// Pairs cells 1–2, 3–4 and 5–6 into three label,value lines.
			for (int i = 0; i < 3; ++i) {
				sw.WriteLine(
					list[1 + i * 2] + ","
				  + list[2 + i * 2]
				);
			}
			//空行を出力
			sw.WriteLine(list[7]);
			//実行情報の見出しを出力
			sw.WriteLine(list[8]);
			//実行情報を一行ずつ出力
			for (int i = 0; i < (list.Count() - 9) / 4; ++i) {
				sw.WriteLine(
					list[9 + 4 * i] + ","
				  + list[10 + 4 * i] + ","
				  + list[11 + 4 * i] + ","
				  + list[12 + 4 * i]
				);
			}
			//ファイルを閉じる
			sw.Close();
		}
	}

	class FormatChecker {
		public FormatChecker() {
		}

		//ファイルの問題を検査
		public bool Check(List<string> list) {
			//項目数が不足していれば異常
			if (list.Count() < 9) {
				return false;
			}
			//出力情報が正しくなければ異常
			if (!CheckOutputInfo(list)) {
				return false;
			}
			//実行情報が正しくなければ異常
			if (!CheckExecutionInfo(list)) {
				return false;
			}
			return true;
		}

		//出力情報の検査
		private bool CheckOutputInfo(List<string> list) {
			//1行目は「［出力情報］」でない場合は異常
			if (list[0] != "［出力情報］") {
				return false;
			}
			DateTime temp;
			//2行目は「作成日時」でない⇒異常
			//2行目のデータがDateTime型でない⇒異常
			if (list[1] != "作成日時"
			 || !DateTime.TryParse(list[2], out temp)) {
				return false;
			}
			//3行目は「更新日時」でない⇒異常
			//3行目のデータがDateTime型でない⇒異常
			if (list[3] != "更新日時"
			 || !DateTime.TryParse(list[4], out temp)) {
				return false;
			}
			//4行目は「更新回数」でない⇒異常
			if (list[5] != "更新回数") {
				return false;
			}
			//4行目のデータがint型でない⇒異常
			//4行目のデータが0以下⇒異常
			try {
				// The update count must parse as an int of at least 1; a parse failure also counts
				// as invalid.
				if (int.Parse(list[6]) < 1) {
					return false;
				}
			} catch (SystemException) { return false; }
			//5行目は空白でない場合は異常
			if (list[7] != "") {
				return false;
			}

			return true;
		}

		//実行情報の検査
		private bool CheckExecutionInfo(List<string> list) {
			//6行目は「［実行情報］」でない場合は異常
			if (list[8] != "［実行情報］") {
				return false;
			}
			//各行を検査
			for (int i = 0; i < (list.Count() - 9) / 4; ++i) {
				//一行でも異常があったら⇒異常
				if (!CheckExecutionInfoLine(list, i)) {
					return false;
				}
			}

			return true;
		}
		/// <summary>
		/// Record n starts at cell 9+4n. Its number must be n+1 in two digits (record 0 must read
		/// 01), its count a non-negative int, and its date parseable. The name cell is not checked.
		/// </summary>
		private bool CheckExecutionInfoLine(List<string> list, int n) {
			DateTime temp;
			int count;
			//行Noが連番の2桁表記でない⇒異常
			if (list[9 + 4 * n] != (n + 1).ToString("00")
			 //使用回数がint型でない、または負のとき⇒異常
			 || !int.TryParse(list[11 + 4 * n], out count) || count < 0
			 //最終使用日がDateTime型ではない⇒異常
			  || !DateTime.TryParse(list[12 + 4 * n], out temp)) {
				return false;
			}

			return true;
		}
	}

	public class FuncUsageLog {
		private string dirPath;
		private string errorDirPath;
		private string path;
		private string macAddress;
		private string filename;
		private string[] qAddress = new string[6];

		public FuncUsageLog() {
		}

		//main関数
		public void CallProcess( string str ) {
			/// ファイルの存在場所
			dirPath = @"C:\Example Vendor\SWAT\FunctionUsageLog\";
			/// 異常ファイルの置き場所
			errorDirPath = @"C:\Example Vendor\SWAT\FunctionUsageLog\Error";

			/// 既存のログファイルの検索
			var searcher = new FileSearcher(dirPath);
			// A single list carries the loaded, updated or rebuilt data through every step.
			List<string> list = new List<string>();
			if (searcher.SearchLogFiles()) {
				/// 読取ファイルの選択
				path = searcher.GetFilePath();

				/// 読込処理
				var loader = new FileLoader();
				// Load appends to the list, so it must start empty here.
				loader.Load(path, ref list);

				/// 使用実績情報の読込検査
				var checker = new FormatChecker();
				if (checker.Check(list)) {
					/// 実行機能情報の更新
					var processor = new DataProcessor();
					processor.SetUpdateData(ref list, str );

					/// 書き出し操作
					var writer = new FileWriter();
					// Valid logs are rewritten at the path they were found at.
					writer.Run(path, list);
				} else {
					/// 異常ファイルの退避
					var remover = new FileRemover();
					// The invalid file is moved out before the new one is written, so the next
					// search does not find it again.
					remover.Remove(path, errorDirPath);

					/// MACアドレスを取得
					var caller = new CallMacAddress();
					string macAddress = caller.GetPhysicalAddress();

					/// ファイルパスの入力
					string filename = dirPath + @"FuncUsage_" + macAddress + ".csv";

					/// 使用実績情報の新規作成
					var processor = new DataProcessor();
					// SetNewData clears the loaded cells before rebuilding the list.
					processor.SetNewData(ref list, str);

					/// 書出し操作
					var writer = new FileWriter();
					writer.Run(filename, list);
				}
			} else {
				/// 対象ファイルが存在しない時は新規作成

				/// MACアドレスを取得
				var caller = new CallMacAddress();
				// When no log exists, the same new-file path is used: it is named from the address
				// and holds only the predefined records.
				string macAddress = caller.GetPhysicalAddress();

				/// ファイルパスの入力
				string filename = dirPath + @"FuncUsage_" + macAddress + ".csv";

				/// 使用実績情報の新規作成
				var processor = new DataProcessor();
				processor.SetNewData(ref list, str);

				/// 書出し操作
				var writer = new FileWriter();
				writer.Run(filename, list);
			}

		}
	}
}
