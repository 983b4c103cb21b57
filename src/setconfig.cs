/*
 * Holds the app's settings in one static SetData field, settei, and exposes its fields through
 * static properties of the same names. The static constructor fills in defaults first. Load then
 * reads the XML config file named after the product, in a pathData folder under the startup
 * folder, and replaces settei when the file is large enough. Save serializes settei back to the
 * same file. Only Load sets the file name, so Load must run before Save.
 */
using System;
using System.Windows.Forms;


using System.Drawing;
using System.IO;


using System.Xml.Serialization;
namespace Bing
{
	public  class SetConfig
	{

		/// <summary>
		/// Every setting lives in this one field. Load swaps it out as a whole, and Save writes it
		/// out as a whole.
		/// </summary>
		static SetData settei;
		/// <summary>
		/// path and fname are set only by Load, and Save writes to fname.
		/// </summary>
		static string path;
		static string fname;

	

		/// <summary>
		/// Each property reads or writes the matching settei field directly, with no check or
		/// conversion. A value set here reaches disk only when Save runs.
		/// </summary>
		public static string yomiagesokudo
		{
			set
			{
				settei.yomiagesokudo = value;

			}
			get
			{
				return settei.yomiagesokudo;
			}
		}

		public static string hyouzitome
		{
			set
			{
				settei.hyouzitome = value;

			}
			get
			{
				return settei.hyouzitome;
			}
		}

		public static string tienNihongo
		{
			set
			{
				settei.tienNihongo = value;

			}
			get
			{
				return settei.tienNihongo;
			}
		}

		public static bool imiSort
		{
			set
			{
				settei.imiSort = value;

			}
			get
			{
				return settei.imiSort;
			}
		}

		

		public static string nankaku
		{
			set
			{
				settei.nankaku = value;
			}
			get
			{
				return settei.nankaku;
			}
		}

		public static bool bigPrint
		{
			set
			{
				settei.bigPrint = value;
			}
			get
			{
				return settei.bigPrint;
			}
		}

		public static bool insatuKaeru
		{
			set
			{
				settei.insatuKaeru = value;
			}
			get
			{
				return settei.insatuKaeru;
			}
		}

		public static string zyuuyoudo
		{
			set
			{
				settei.zyuuyoudo = value;

			}
			get
			{
				return settei.zyuuyoudo;
			}
		}

		public static int kaisiakinou
		{
			set
			{
				settei.kaisiakinou = value;
			}
			get
			{
				return settei.kaisiakinou;
			}
		}

		public static int zoomValue
		{
			set
			{
				settei.zoomValue = value;
			}
			get
			{
				return settei.zoomValue;
			}
		}


        public static int tangoKidouzi
        {
			set
			{
				settei.tangoKidouzi = value;
			}
			get
			{
				return settei.tangoKidouzi;
			}
		}

        public static int firstDisplay
        {
			set
			{
				settei.firstDisplay = value;
			}
			get
			{
				return settei.firstDisplay;
			}
		}

		public static bool userTangokara
		{
			set
			{
				settei.userTangokara = value;
			}
			get
			{
				return settei.userTangokara;
			}
		}


		public static string pagesuu
		{
			set
			{
				settei.pagesuu = value;
			}
			get
			{
				return settei.pagesuu;
			}
		}
		public static string hyuzikensuu
		{
			set
			{
				settei.hyuzikensuu = value;
			}
			get
			{
				return settei.hyuzikensuu;
			}
		}
		public static string hayasa
		{
			set
			{
				settei.hayasa = value;
			}
			get
			{
				return settei.hayasa;
			}
		}
	

		public static string URL_Bing
		{
			set
			{
				settei.URL_Bing = value;
			}
			get
			{
				return settei.URL_Bing;
			}
		}

		public static bool isDaigamen
		{
			set
			{
				settei.isDaigamen = value;
			}
			get
			{
				return settei.isDaigamen;
			}
		}

		

		public static bool kakuninHonyaku
		{
			set
			{
				settei.kakuninHonyaku = value;
			}
			get
			{
				return settei.kakuninHonyaku;
			}
		}




		/// <summary>
		/// A Rectangle holds x, y, width and height, so these keep a window's position and size.
		/// </summary>
		public static Rectangle rectEiwa
		{
			set
			{
				settei.rectEiwa = value;
			}
			get
			{
				return settei.rectEiwa;
			}
		}



		public static Rectangle RecTranslat2
		{
			set
			{
				settei.RecTranslat2 = value;
			}
			get
			{
				return settei.RecTranslat2;
			}
		}



		public static bool kakudai
		{
			set
			{
				settei.kakudai = value;
			}
			get
			{
				return settei.kakudai;
			}
		}


        public static int FontTranslation
        {
			set
			{
				settei.FontTranslation = value;
			}
			get
			{
				return settei.FontTranslation;
			}
		}
		public static string auth_key
		{
			set
			{
				settei.auth_key = value;



			}
			get
			{
				return settei.auth_key;
			}
		}


		public static string URL_Deepl
		{
			set
			{
				settei.URL_Deepl = value;



			}
			get
			{
				return settei.URL_Deepl;
			}
		}

		public static string URL_X
		{
			set
			{
				settei.URL_X = value;



			}
			get
			{
				return settei.URL_X;
			}
		}

		public static string URL_ChatGPT
		{
			set
			{
				settei.URL_ChatGPT = value;
			}
			get
			{
				return settei.URL_ChatGPT;
			}
		}

		public static Rectangle RecTranslat
		{
			set
			{
				settei.RecTranslat = value;
			}
			get
			{
				return settei.RecTranslat;
			}
		}

		public static int fontShow
		{
			set
			{
				settei.fontShow = value;
			}
			get
			{
				return settei.fontShow;
			}
		}

		public static Rectangle Rect4
		{
			set
			{
				settei.Rect4 = value;
			}
			get
			{
				return settei.Rect4;
			}
		}



		public static string txtTag
		{
			set
			{
				settei.txtTag = value;
			}
			get
			{
				return settei.txtTag;
			}
		}
		//chatGPTH表示

		/// <summary>
		/// 画面の位置
		/// </summary>
		public static Rectangle Rect3
		{
			set
			{
				settei.Rect3 = value;
			}
			get
			{
				return settei.Rect3;
			}
		}

		public static bool piriodo
		{
			set
			{
				settei.piriodo = value;
			}
			get
			{
				return settei.piriodo;
			}
		}


		public static bool deleteNumbers
		{
			set
			{
				settei.deleteNumbers = value;
			}
			get
			{
				return settei.deleteNumbers;
			}
		}


		public static int splitContainer
		{
			set
			{
				settei.splitContainer = value;
			}
			get
			{
				return settei.splitContainer;
			}
		}
		/// <summary>
		/// chatGPT出力
		/// </summary>
		public static int font3
		{
			set
			{
				settei.font3 = value;
			}
			get
			{
				return settei.font3;
			}
		}

		/// <summary>
		/// 辞書登録欄の文字ポイント
		/// </summary>
		public static int font
		{
			set
			{
				settei.font = value;
			}
			get
			{
				return settei.font;
			}
		}


		public static int font2
		{
			set
			{
				settei.font2 = value;
			}
			get
			{
				return settei.font2;
			}
		}
		public static bool ishedder
		{
			set
			{
				settei.ishedder = value;
			}
			get
			{
				return settei.ishedder;
			}
		}

		public static bool addNumber
		{
			set
			{
				settei.addNumber = value;
			}
			get
			{
				return settei.addNumber;
			}
		}


		public static bool selectChatGpt
		{
			set
			{
				settei.selectChatGpt = value;
			}
			get
			{
				return settei.selectChatGpt;
			}
		}

		public static bool hosoku
		{
			set
			{
				settei.hosoku = value;
			}
			get
			{
				return settei.hosoku;
			}
		}

        

		/// <summary>
		/// The array itself is handed out, so changing an element through the getter changes the
		/// stored setting.
		/// </summary>
		public static string[] insatu
		{
			set
			{
				settei.insatu = value;
			}
			get
			{
				return settei.insatu;
			}
		}


		public static string kaisu
		{
			set
			{
				settei.kaisu = value;
			}
			get
			{
				return settei.kaisu;
			}
		}

	

		public static Rectangle rect2
		{
			set
			{
				settei.rect2 = value;
			}
			get
			{
				return settei.rect2;
			}
		}
		public static Rectangle rect
		{
			set
			{
				settei.rect = value;
			}
			get
			{
				return settei.rect;
			}
		}

		public static string productName
		{
			set
			{
				settei.productName = value;
			}
			get
			{
				return settei.productName;
			}
		}

		public static int yusen
		{
			set
			{
				settei.yusen = value;
			}
			get
			{
				return settei.yusen;
			}
		}

		public static int count
		{
			set
			{
				settei.count = value;
			}
			get
			{
				return settei.count;
			}
		}
		//暗号化
		static string[] apk2 = { "YOUR_KEY_BASE64", "YOUR_IV_BASE64" };

		

		/// <summary>
		/// apk reads and writes apk2, a static array outside settei, so Load never reads it and
		/// Save never writes it.
		/// </summary>
		public static string[] apk
		{
			set
			{
				apk2 = value;
			}
			get
			{
				return apk2;
			}
		}

		public static string confirmApk
		{
			set
			{
				settei.confirmApk = value;
			}
			get
			{
				return settei.confirmApk;
			}
		}
	



		public static int startTab
		{
			set
			{
				settei.startTab = value;
			}
			get
			{
				return settei.startTab;
			}
		}
        
        public static int startTab2
		{
			set
			{
				settei.startTab2 = value;
			}
			get
			{
				return settei.startTab2;
			}
		}



        /// <summary>
        /// Runs once, before any SetConfig member is first used, so these defaults are in place
        /// before Load. Load keeps them unless it reads a config file of more than 100 bytes.
        /// </summary>
        static SetConfig()
		{
			//初期値を設定します。
			settei.yomiagesokudo = "0";
			settei.hyouzitome = "1500";
			settei.tienNihongo = "2000";
			settei.imiSort = false;


			settei.nankaku = "";
			settei.bigPrint = true;
			settei.insatuKaeru = true;
			settei.zyuuyoudo = "";
			settei.kaisiakinou = 1;
			settei.zoomValue = 0;

			settei.tangoKidouzi = 3;

			settei.firstDisplay = 0;

			settei.userTangokara = false;


			//バイング用
			settei.pagesuu = "1";
			settei.hyuzikensuu = "50";
			settei.hayasa = "0";

			settei.URL_Bing = @"https://www.bing.com/search?q=Bing+AI&showconv=1&FORM=hpcodx";

			settei.isDaigamen = true;

			settei.kakuninHonyaku = false;

			// rectEiwa starts at 250,200 and is 400 wide and 320 high. The other rectangles below
			// follow the same order.
			settei.rectEiwa = new Rectangle(250, 200, 400, 320);
			settei.RecTranslat2 = new Rectangle(250, 200, 800, 580);

			settei.kakudai = false;



			settei.FontTranslation = 12;
			settei.auth_key = "";


			settei.URL_Deepl = @"https://api-free.deepl.com/v2/translate";

			settei.URL_X = @"https://twitter.com/home?lang=ja";

			settei.URL_ChatGPT = @"https://chat.openai.com/";

			settei.RecTranslat = new Rectangle(665, 175, 357, 193);

			settei.fontShow = 12;

			settei.Rect4 = new Rectangle(250, 200, 800, 580);

			settei.txtTag = "#英語#英作文#英会話";

			/// <summary>
			/// 画面の位置
			/// </summary>
			settei.Rect3 = new Rectangle(408, 118, 636, 539);

			settei.piriodo = false;

			settei.deleteNumbers = true;
			settei.splitContainer = 81;

			settei.kaisu = "8";

			settei.startTab = 3;
            settei.yusen = 0;


			// This is the same product name that Load uses to name the config file.
			settei.productName = Application.ProductName;

			settei.confirmApk = string.Empty;

			settei.insatu = new string[] { "0", "0", "0", "0", "0", "0" };//本文,例文,イデオミ/関連,再生ボタンを押した時の表記,その他１

			settei.rect = new Rectangle(304, 39, 854, 580);
			settei.rect2 = new Rectangle(57, 41, 263, 575);
			settei.hosoku = true;

			settei.selectChatGpt = true;
			settei.addNumber = false;

			settei.ishedder = true;

			settei.font = 16;
			settei.font2 = 12;

			settei.font3 = 12;//日本語訳の文字ポイント

		}



		// xmlファイルから読み込み
		public static string Load(string pathName)
		{

			path = Application.StartupPath + @"\pathData";

			// For a product named App, the file is pathData\App.config under the startup folder.
			fname = path + @"\" + Application.ProductName + ".config";



			//指定したパスに、フォルダーが存在しなければ
			if (!Directory.Exists(path))
			{

				//フォルダーを作成する
				Directory.CreateDirectory(path);
			}

			// With no file yet, the defaults stay and the folder path is still returned. Every
			// path through Load returns it.
			if (!File.Exists(fname))
			{

				return path;
			}


			FileInfo fi = new FileInfo(fname);

			// A file of 100 bytes or less is not deserialized, so the defaults stay.
			if (fi.Length <= 100)
			{
				return path;
			}
			XmlSerializer serializer
				= new XmlSerializer(typeof(SetData));


			using (FileStream fs = new FileStream(fname, FileMode.Open))
			{
				// The file alone decides the new settei. A field missing from the file does not
				// keep the value the static constructor gave it.
				settei
					= (SetData)serializer.Deserialize(fs);
			}
			return path;
		}



		//ファイルへの保存
		public static void Save()
		{
			try
			{
				XmlSerializer serializer
				= new XmlSerializer(typeof(SetData));

				// FileMode.Create truncates an existing file, so each save replaces the whole
				// file.
				FileStream fs = new FileStream(fname, FileMode.Create);

				serializer.Serialize(fs, settei);

				fs.Close();

			}

			catch (Exception ex)
			{
				// Errors are shown instead of thrown, so the caller carries on unaware that the
				// save failed.
				zalbenex.Message(ex?.ToString() + "\n\n" + "Save");
			}


		}




	}
}
