/*
 * Bundles fifty-three public, mutable fields of mixed kinds: strings, bools, ints, System.Drawing
 * rectangles and two string arrays. As a struct it is copied on assignment and when passed by
 * value, so changes to a copy do not reach the original, although the two arrays are references
 * and stay shared between copies. A default instance has null strings and arrays, false flags,
 * zero numbers and empty rectangles.
 */
using System.Drawing;

namespace Bing
{
    public struct SetData
    {
        public string yomiagesokudo;
        public string hyouzitome;
        public string tienNihongo;
        public bool imiSort;
        public string nankaku;
        public bool bigPrint;
        public bool insatuKaeru;
        public string zyuuyoudo;
        public int kaisiakinou;
        public int zoomValue;
        public int tangoKidouzi;
        public int firstDisplay;
        public bool userTangokara;
        public string pagesuu;
        public string hyuzikensuu;
        public string hayasa;
        public string URL_Bing;
        public bool isDaigamen;
        public bool kakuninHonyaku;
        public Rectangle rectEiwa;
        public Rectangle RecTranslat2;
        public bool kakudai;
        public int FontTranslation;
        public string auth_key;
        public string URL_Deepl;
        public string URL_X;
        public string URL_ChatGPT;
        public Rectangle RecTranslat;
        public int fontShow;
        public Rectangle Rect4;
        public string txtTag;
        public Rectangle Rect3;
        public bool piriodo;
        public bool deleteNumbers;
        public int count;
        /// <summary>
        /// Null in a default instance and of no fixed length, so check it before indexing.
        /// </summary>
        public string[] apk;
        public string confirmApk;
        public int startTab;
        public int font;
        public int font2;
        public int font3;
        public int startTab2;
        public string kaisu;
        public string productName;
        public Rectangle rect;
        public Rectangle rect2;
        public int splitContainer;
        public int yusen;
        public string[] insatu;
        public bool ishedder;
        public bool hosoku;
        public bool addNumber;
        public bool selectChatGpt;
    }
}
