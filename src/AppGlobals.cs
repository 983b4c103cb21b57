/*
 * Holds shared application state and a set of static helpers for English and Japanese study text.
 * MakeHtml builds a self-contained editable HTML page from question, answer and Japanese lines;
 * the Insatu and PrintExcel methods fill ClosedXML workbook templates from GcMultiRow grids and
 * open the result; the Dic methods look words up in EngTable; the Translat methods post text to
 * the endpoint in SetConfig.URL_Deepl. Text helpers strip tags, add bullets or sentence ends, and
 * cut text to a Shift_JIS byte budget for 280-byte posts; PrintExcel chains ExcludeTag and GetBody
 * on cell text. A dictionary window opens only when formDictionary is null or disposed, while
 * translation and word-input forms are replaced on each call. Workbook and translation methods
 * catch their own exceptions and show them through zalbenex.Message instead of throwing to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using System.Text.RegularExpressions;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GrapeCity.Win.MultiRow;

using ClosedXML.Excel;
using System.Net.Http.Headers;

namespace Bing
{
    /// <summary>
    /// Every member is static, so all callers share one copy of the form references, connection
    /// strings and counters declared below, and any helper can be called without an instance.
    /// </summary>
    class AppGlobals
    {
        /// <summary>
        /// Starts with a backslash, so appending it to a folder path that has no trailing separator
        /// gives a well-formed path.
        /// </summary>
        public const string pathData = @"\pathData";
        /// <summary>
        /// Like pathData, begins with a backslash so it can be appended directly to a folder path.
        /// </summary>
        public const string fileDB = @"\ZITEN.FBN";
        public const string thisText = "Chatton Writer (Free)";
        public const string productName = "pro";

        /// <summary>
        /// Exchanges two ints through a temporary; GetUniqRandomNumbers passes array elements by
        /// ref, so the swap happens inside the array.
        /// </summary>
        static void Swap(ref int m, ref int n) { var m_tmp = m; m = n; n = m_tmp; }
        /// <summary>
        /// Htmlファイル作成
        /// </summary>
        /// <param name="nihongo"></param>
        /// <param name="question"></param>
        /// <param name="answer"></param>
        /// <param name="title"></param>
        /// <param name="kind"></param>
        /// <param name="fileName"></param>
        /// <param name="date"></param>
        public static void MakeHtml(string nihongo, string question, string answer, string title, string kind, string fileName, string date)
        {

            // Splitting on all three line-ending forms and dropping blank or whitespace-only lines
            // leaves one entry per real line, so the same index in each list means the same pair
            // or triple.
            List<string> lineArray = question.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None).Where(line => !string.IsNullOrWhiteSpace(line)).ToList();
            List<string> eigoArray = answer.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None).Where(line => !string.IsNullOrWhiteSpace(line)).ToList();

            // For kind "4" the answer text holds alternating lines, and the question text is
            // ignored. For example, answer lines A, B, C, D give lineArray = [A, C] and eigoArray
            // = [B, D].
            if (kind == "4")
            {
                // Even-indexed answer lines go here and later replace lineArray.
                List<string> eigo = new List<string>();
                // Odd-indexed answer lines go here and later replace eigoArray.
                List<string> eigoKaiwa = new List<string>();
                // iが偶数なら1行目を配置、奇数なら一行目を会話に配置
                for (int i = 0; i < eigoArray.Count; i++)
                {
                    if (i % 2 == 0) //偶数
                    {
                        eigo.Add(eigoArray[i]);
                    }
                    else //奇数
                    {
                        eigoKaiwa.Add(eigoArray[i]);
                    }
                }
                // The question list is replaced only after the loop, because the loop still reads
                // eigoArray by index.
                lineArray = eigo;
                eigoArray = eigoKaiwa;


            }

            // The Japanese lines are read after the kind "4" swap, so they are added as the third
            // line of each group in every mode.
            List<string> nokori = nihongo.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None).Where(line => !string.IsNullOrWhiteSpace(line)).ToList();

            List<string> outputLines = new List<string>();

            // The loop runs to the longest list so that no line is lost when the three lists
            // differ in length.
            int maxLines = Math.Max(nokori.Count, Math.Max(eigoArray.Count, lineArray.Count));

            // Lines are interleaved as one line from each list per index. For example, [Q1, Q2],
            // [A1, A2] and [J1] give Q1, A1, J1, Q2, A2. The page colors lines black, blue and
            // brown by position, so once a shorter list runs out, the later lines take colors by
            // position and not by the list they came from.
            for (int i = 0; i < maxLines; i++)
            {
                // Each bounds check skips a list that has run out at this index, so an exhausted
                // list adds no placeholder line.
                if (i < lineArray.Count)
                    outputLines.Add(lineArray[i]);
                if (i < eigoArray.Count)
                    outputLines.Add(eigoArray[i]);
                if (i < nokori.Count)
                    outputLines.Add(nokori[i]);
            }


            // First template piece: the document head, which loads SortableJS from a CDN for drag
            // reordering, screen and print styles, and an h3 that is left open so the encoded
            // title can be inserted next. The print rules hide the controls, handles and delete
            // marks and enlarge the content text.
            string beforeHeading = @"<!DOCTYPE html>
<html lang=""ja"">
<head>
  <meta charset=""UTF-8"" />
  <title></title>
  <script src=""https://cdn.jsdelivr.net/npm/sortablejs@1.15.0/Sortable.min.js""></script>
  <style>
 
 /* 追加スタイル */
  @media print {
    .print-black * {
      color: black !important;
    }
    #controls {
      display: none;
    }
    .handle,
    .delete-btn {
      display: none !important;
    }
    .line {
      border: none !important;
    }
    body, #list, .line, .content {
      font-size: 0.99em !important;
    }
  }




  @media print {
    #controls {
      display: none;
    }
    .handle,
    .delete-btn {
      display: none !important;
    }
    .line {
      border: none !important;
    }
    body, #list, .line, .content {
      font-size: 0.99em !important;
    }
  }


 @media print {
  /* コンテンツ部分のみ拡大 */
  .content {
    font-size: 1.2em !important;
  }

  /* タイトルはさらに大きく */
  #editable-title {
    font-size: 1.2em !important;
  }
}



    body {
      font-family: sans-serif;
      margin: 20px;
    }
    #list {
      list-style: none;
      padding: 0;
    }
    .line {
      padding: 6px 10px;
      margin-bottom: 4px;
      border: 1px solid #ccc;
      min-height: 24px;
      cursor: move;
      white-space: pre-wrap;
      display: flex;
      align-items: center;
    }
    .black { color: black; }
    .blue { color: blue; }
    .brown { color: brown; }
    #controls {
      margin-top: 15px;
    }
    .handle {
      margin-right: 10px;
      cursor: move;
      user-select: none;
    }
   
.content {
  flex: 1;
  outline: none;
  font-size: 1.2em; /* ★ 追加または上書き */
}

    
.delete-btn {
      margin-left: 10px;
      cursor: pointer;
      color: #999;
      user-select: none;
    }
    .delete-btn:hover {
      color: #f00;
    }

.line.highlight {
   font-weight: bold;
 /* font-size: 1.2em;*/
}

  </style>
</head>
<body>

<h3 id=""editable-title"" contenteditable=""true"">";
            // Second piece: closes the h3, then adds the toolbar, the empty list and the start of
            // the script. It ends with "const defaultText = " so that a JSON string literal can
            // follow directly.
            string beforeDefaultText = @"</h3>




<div id=""controls"">
  <button onclick=""saveLines()"">保存</button>
  <button onclick=""resetLines()"">リセット</button>
  <button onclick=""toggleBlueOnly()"" id=""toggleButton"">推敲後英文のみ表示</button>
  <button onclick=""copyEnglishJapanese()"">英語-日本語コピー</button>
  <button onclick=""window.print()"">印刷</button> <!-- 追加 -->
 <button onclick=""printInBlack()"">黒で印刷</button> <!-- 追加 -->
   <button onclick=""readAloudBlueLines()"">📢 読み上げ</button>
  <button onclick=""stopReading()"">⏹ 停止</button>
  <label>
    速度:
    <select id=""rateSelect"">
      <option value=""0.5"">0.5倍</option>
      <option value=""0.75"" selected>0.75倍</option>
      <option value=""1"">標準</option>
      <option value=""1.25"">1.25倍</option>
      <option value=""1.5"">1.5倍</option>
      <option value=""2"">2倍</option>
    </select>
  </label>

</div>
<ul id=""list""></ul>
<script>
  const list = document.getElementById('list');
  const titleElement = document.getElementById('editable-title');
  const toggleButton = document.getElementById('toggleButton');
  let sortableInstance = null;
  let showingBlueOnly = false;

  const defaultText =  ";
            // Third piece: splits defaultText on \r?\n into the starting lines and ends at "const
            // defaultTitle = " for the second JSON literal.
            string beforeDefaultTitle = @"

      const defaultLines = defaultText.split(/\r?\n/);
  const defaultTitle = ";
            // Remainder of the page script. Saved lines and title go to localStorage under keys
            // built from the page's file name only, so two saved pages with the same file name
            // share edits. updateLineColors cycles black, blue and brown over non-blank lines,
            // restarts at black after each blank line, and inserts a blank line after every brown
            // one. Only blue lines are read aloud (en-US, 200 ms between lines), shown by the
            // filter, or copied, with the brown lines after them.
            string afterDefaultTitle = @";

  const baseKey = location.pathname.split('/').pop();
  const storageKey = 'editableLines_' + baseKey;
  const titleStorageKey = 'editableTitle_' + baseKey;

  function renderLines(lines) {
    list.innerHTML = '';
    lines.forEach((text, index) => {
      const li = createEditableLine(text, index);
      list.appendChild(li);
    });
    updateLineColors();
    initSortable();
  }

 // 追加関数
  function printInBlack() {
    document.body.classList.add('print-black');
    window.print();
    setTimeout(() => {
      document.body.classList.remove('print-black');
    }, 1000);
  }



  function createEditableLine(text, index) {
    const li = document.createElement('li');
    li.className = 'line';
    li.setAttribute('data-id', Date.now() + '-' + Math.random());

    const handle = document.createElement('span');
    handle.className = 'handle';
    handle.textContent = text.trim() === '' ? '' : '☰';
    handle.setAttribute('draggable', 'false');

    const content = document.createElement('div');
    content.className = 'content';
    content.setAttribute('contenteditable', 'true');
    content.textContent = text;

    const deleteBtn = document.createElement('span');
    deleteBtn.className = 'delete-btn';
    deleteBtn.textContent = '×';
    deleteBtn.addEventListener('click', (e) => {
      e.stopPropagation();
      removeLine(li);
    });

    li.appendChild(handle);
    li.appendChild(content);
    li.appendChild(deleteBtn);

    content.addEventListener('keydown', handleKeyEvents);
    return li;
  }

  function handleKeyEvents(e) {
    const content = e.target;
    const li = content.parentElement;
    const listChildren = Array.from(list.children);
    const index = listChildren.indexOf(li);

    if (e.key === 'Enter') {
      e.preventDefault();
      const text = content.textContent;
      const caretPos = getCaretPosition(content);
      const beforeText = text.substring(0, caretPos);
      const afterText = text.substring(caretPos);

      content.textContent = beforeText;
      const newLi = createEditableLine(afterText, index + 1);
      if (li.nextSibling) {
        list.insertBefore(newLi, li.nextSibling);
      } else {
        list.appendChild(newLi);
      }
      updateLineColors();
      setCaretPosition(newLi.querySelector('.content'), 0);
    } 
    else if (e.key === 'Backspace' && content.textContent === '' && listChildren.length > 1) {
      e.preventDefault();
      const prevLi = li.previousElementSibling;
      if (prevLi) {
        const prevContent = prevLi.querySelector('.content');
        const prevText = prevContent.textContent;
        removeLine(li);
        setCaretPosition(prevContent, prevText.length);
      }
    }
    else if (e.key === 'Backspace' && getCaretPosition(content) === 0) {
      e.preventDefault();
      const prevLi = li.previousElementSibling;
      if (prevLi) {
        const prevContent = prevLi.querySelector('.content');
        const prevText = prevContent.textContent;
        const currentText = content.textContent;
        prevContent.textContent = prevText + currentText;
        removeLine(li);
        setCaretPosition(prevContent, prevText.length);
      }
    }
  }

  function getCaretPosition(element) {
    const selection = window.getSelection();
    if (selection.rangeCount === 0) return 0;
    const range = selection.getRangeAt(0);
    const preCaretRange = range.cloneRange();
    preCaretRange.selectNodeContents(element);
    preCaretRange.setEnd(range.endContainer, range.endOffset);
    return preCaretRange.toString().length;
  }

  function setCaretPosition(element, position) {
    const range = document.createRange();
    const selection = window.getSelection();
    if (element.childNodes.length === 0) {
      element.focus();
      return;
    }

    let pos = 0;
    let found = false;

    function findNode(node) {
      if (node.nodeType === Node.TEXT_NODE) {
        const len = node.textContent.length;
        if (pos + len >= position) {
          range.setStart(node, position - pos);
          range.collapse(true);
          found = true;
          return true;
        }
        pos += len;
      } else {
        for (let i = 0; i < node.childNodes.length && !found; i++) {
          if (findNode(node.childNodes[i])) return true;
        }
      }
      return false;
    }

    findNode(element);

    if (!found) {
      range.selectNodeContents(element);
      range.collapse(false);
    }

    selection.removeAllRanges();
    selection.addRange(range);
    element.focus();
  }

  function initSortable() {
    if (sortableInstance) {
      sortableInstance.destroy();
    }

    sortableInstance = new Sortable(list, {
      animation: 150,
      handle: '.handle',
      draggable: '.line',
      onEnd: function () {
        updateLineColors();
      }
    });
  }

  function removeLine(li) {
    if (list.children.length <= 1) return;
    const prevLi = li.previousElementSibling;
    li.remove();
    updateLineColors();
    if (prevLi) {
      prevLi.querySelector('.content').focus();
    } else if (list.firstChild) {
      list.firstChild.querySelector('.content').focus();
    }
  }

  function updateLineColors() {
    const colorClasses = ['black', 'blue', 'brown'];
    let colorIndex = 0;
    const children = Array.from(list.children);

    for (let i = 0; i < children.length; i++) {
      const li = children[i];
      const content = li.querySelector('.content').textContent.trim();

      if (content === '') {
        li.classList.remove('black', 'blue', 'brown');
        colorIndex = 0;
        continue;
      }

      li.classList.remove('black', 'blue', 'brown');
      li.classList.add(colorClasses[colorIndex % 3]);

      if (colorClasses[colorIndex % 3] === 'brown') {
        const nextLi = children[i + 1];
        if (!nextLi || nextLi.querySelector('.content').textContent.trim() !== '') {
          const blankLi = createEditableLine('', i + 1);
          if (nextLi) {
            list.insertBefore(blankLi, nextLi);
          } else {
            list.appendChild(blankLi);
          }
          children.splice(i + 1, 0, blankLi);
          i++;
        }
      }

      colorIndex++;
    }
  }

  function getLines() {
    return Array.from(list.children).map(li => li.querySelector('.content').textContent);
  }

  function saveLines() {
    const lines = getLines();
    const title = titleElement.textContent;
    localStorage.setItem(storageKey, JSON.stringify(lines));
    localStorage.setItem(titleStorageKey, title);
    alert('保存しました');
  }

  function loadLines() {
    const data = localStorage.getItem(storageKey);
    const title = localStorage.getItem(titleStorageKey);
    const lines = data ? JSON.parse(data) : defaultLines;
    titleElement.textContent = title ?? defaultTitle;
    renderLines(lines);
  }

  function resetLines() {
    localStorage.removeItem(storageKey);
    localStorage.removeItem(titleStorageKey);
    titleElement.textContent = defaultTitle;
    renderLines(defaultLines);
  }

  function toggleBlueOnly() {
    showingBlueOnly = !showingBlueOnly;
    const allLines = list.children;
    for (let li of allLines) {
      const isBlue = li.classList.contains('blue');
      li.style.display = showingBlueOnly ? (isBlue ? '' : 'none') : '';
    }
    toggleButton.textContent = showingBlueOnly ? '全行表示' : '推敲後英文のみ表示';
  }

  function copyEnglishJapanese() {
    const lines = Array.from(list.children);
    const blueLines = lines
      .filter(li => li.classList.contains('blue'))
      .map(li => li.querySelector('.content').textContent.trim())
      .filter(text => text !== '');

    const brownLines = lines
      .filter(li => li.classList.contains('brown'))
      .map(li => li.querySelector('.content').textContent.trim())
      .filter(text => text !== '');

    const result = [...blueLines, '', ...brownLines].join('\n');

    navigator.clipboard.writeText(result).then(() => {
      alert('青字と茶色の行をコピーしました');
    }).catch(err => {
      alert('クリップボードのコピーに失敗しました');
    });
  }

  loadLines();


let synth = window.speechSynthesis;
let currentUtterance = null;
let cancelRequested = false;

function readAloudBlueLines() {
  if (synth.speaking) {
    synth.cancel();
  }

  cancelRequested = false;

  const lineDivs = Array.from(document.querySelectorAll('#list .line.blue .content'))
    .filter(div => div.textContent.trim() !== '');

  if (lineDivs.length === 0) {
    alert('青字の行がありません');
    return;
  }

  const rate = parseFloat(document.getElementById('rateSelect').value);

  let index = 0;

  function speakNext() {
    if (cancelRequested || index >= lineDivs.length) {
      removeHighlights();
      return;
    }

    removeHighlights();
    const div = lineDivs[index];
    div.parentElement.classList.add('highlight');

    const text = div.textContent.trim();
    currentUtterance = new SpeechSynthesisUtterance(text);
    currentUtterance.rate = rate;
    currentUtterance.lang = 'en-US';

    currentUtterance.onend = () => {
      div.parentElement.classList.remove('highlight');
      index++;
      setTimeout(speakNext, 200); // 次の行まで200ms待つ
    };

    synth.speak(currentUtterance);
  }

  speakNext();
}

function stopReading() {
  cancelRequested = true;
  if (synth.speaking) {
    synth.cancel();
  }
  removeHighlights();
}

function removeHighlights() {
  document.querySelectorAll('#list .line.highlight')
    .forEach(line => line.classList.remove('highlight'));
}


</script>

</body>
</html>

";

            // The title is HTML-encoded for the h3, and both script values are written with
            // JsonConvert.ToString and EscapeHtml. This gives double-quoted JavaScript string
            // literals in which quotes, line breaks and HTML-sensitive characters such as < and >
            // are escaped, so the text cannot end the script block. Lines are joined with \n so
            // the page's \r?\n split gets the same lines back.
            string html = beforeHeading + System.Net.WebUtility.HtmlEncode(title) + beforeDefaultText
                + JsonConvert.ToString(String.Join("\n", outputLines), '"', StringEscapeHandling.EscapeHtml) + ";"
                + beforeDefaultTitle + JsonConvert.ToString(title ?? "", '"', StringEscapeHandling.EscapeHtml) + afterDefaultTitle;
            // An empty name falls back to a fixed name, so each such export overwrites the same
            // file.
            if (fileName == "") fileName = @"temp.html";
            // Slashes and colons are removed because Windows file names cannot contain them, and
            // ".html" is always appended. htmlPath must already exist, or WriteAllText throws.
            string htmlName = htmlPath + @"\" + fileName.Replace("/", "").Replace(":", "") + ".html";

            // The file is written as UTF-8, which matches the page's meta charset, so Japanese
            // text shows correctly.
            File.WriteAllText(htmlName, html, Encoding.UTF8);

            // 書き込み完了を待つ
            for (int i = 0; i < 5; i++)
            {
                // Up to five attempts: the loop stops at the first successful open, and each
                // failure waits 100 ms. If all five fail, the browser is still started.
                try
                {
                    // The handle is opened only to test access and is disposed at once by the
                    // using block.
                    using (File.OpenRead(htmlName)) // ファイルが開けるかテスト
                        break;
                }
                catch (IOException)
                {
                    System.Threading.Thread.Sleep(100); // 0.1秒待機
                }
            }

            // ファイルが完全に書き終わったらブラウザを開く
            Process.Start(new System.Diagnostics.ProcessStartInfo(htmlName) { UseShellExecute = true });
        }
        /// <summary>
        /// Puts the whole text into cell A1 of the first sheet of a template, saves the workbook as
        /// a separate temporary file and opens that file. The template is never overwritten.
        /// </summary>
        public static void InsatuYourei(string txtYourei)
        {
            // The mixed separators resolve against the current working directory, not the startup
            // folder, so the print folder must be found from wherever the process is running.
            string pathPrint = @"./\print/\txtYourei.xlsx";
            string pathPrintTmp = @"./\print/\tmp.xlsx";


            // A missing template, or a temporary file that is still open and locked by another
            // program, makes the load or SaveAs throw. The catch only shows the message, and
            // nothing is opened.
            try
            {
                // The workbook is disposed when the block ends, after the saved copy has been
                // handed to the shell.
                using (var book = new XLWorkbook(pathPrint))
                {
                    // Worksheet(1) is the first sheet, since ClosedXML numbers sheets from 1.
                    var work = book.Worksheets.Worksheet(1);

                    // Line breaks in the text stay inside the single cell; nothing is split across
                    // rows.
                    work.Cell("A1").Value = txtYourei;

                    book.SaveAs(pathPrintTmp);
                    // The temporary file name is shared with other print methods, so each print
                    // replaces the previous temporary workbook.
                    Process.Start(pathPrintTmp);
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message("PrintKobetu" + "\n\n" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Lays grid rows out in two side-by-side blocks of 75 rows each. Grid rows 0–74 fill sheet
        /// rows 1–75 in columns A, B and C, and rows 75–149 fill sheet rows 1–75 in columns E, F
        /// and G. Grid rows from 150 on are not written.
        /// </summary>
        public static void InsatuA(GcMultiRow _gcMultiRow)
        {
            string pathPrint = @"./\print/\print.xlsx";
            string pathPrintTmp = @"./\print/\tmp.xlsx";


            try
            {
                using (var book = new XLWorkbook(pathPrint))
                {
                    var work = book.Worksheets.Worksheet(1);

                    // A null cell Value makes ToString throw; the catch then shows the error and
                    // no file is saved or opened.
                    for (int i = 0; i < _gcMultiRow.RowCount; i++)
                    {
                        for (int k = 0; k < 3; k++)
                        {
                            // Second block: grid row i goes to sheet row i - 74. For example, i =
                            // 75 lands in sheet row 1, column E, with the number "76".
                            if (i > 74 && i < 150)
                            {
                                if (k == 0)
                                {
                                    // Column E gets the 1-based row number, two spaces and cell 0.
                                    work.Cell(i - 74, 5).Value = (i + 1).ToString() + "  " + _gcMultiRow.Rows[i].Cells[0].Value.ToString();
                                }
                                else if (k == 1)
                                {
                                    // Cell 1 goes to column G and cell 2 to column F, so in this
                                    // layout cell 2 comes before cell 1 on the sheet.
                                    work.Cell(i - 74, 7).Value = _gcMultiRow.Rows[i].Cells[1].Value.ToString();
                                }
                                else if (k == 2)
                                {
                                    work.Cell(i - 74, 6).Value = _gcMultiRow.Rows[i].Cells[2].Value.ToString();
                                }
                            }
                            else if (i > -1 && i < 75)
                            {
                                // First block, i from 0 to 74, written to sheet row i + 1. Cell 0
                                // goes to A with its number, cell 2 to B and cell 1 to C.
                                if (k == 0)
                                {
                                    work.Cell(i + 1, 1).Value = (i + 1).ToString() + "  " + _gcMultiRow.Rows[i].Cells[0].Value.ToString();

                                }
                                else if (k == 1)
                                {
                                    work.Cell(i + 1, 3).Value = _gcMultiRow.Rows[i].Cells[1].Value.ToString();
                                }
                                else if (k == 2)
                                {
                                    work.Cell(i + 1, 2).Value = _gcMultiRow.Rows[i].Cells[2].Value.ToString();
                                }

                            }
                        }
                    }

                    book.SaveAs(pathPrintTmp);

                    Process.Start(pathPrintTmp);
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message("PrintKobetu" + "\n\n" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Same two-block layout as Insatu, but with 60 rows per block and a different template.
        /// Grid rows 0–59 fill sheet rows 1–60 in columns A to C, rows 60–119 fill sheet rows 1–60
        /// in columns E to G, and rows from 120 on are dropped.
        /// </summary>
        public static void InsatuOB(GcMultiRow _gcMultiRow)
        {
            string pathPrint = @"./\print/\printBikTate.xlsx";
            string pathPrintTmp = @"./\print/\tmp.xlsx";


            try
            {
                using (var book = new XLWorkbook(pathPrint))
                {
                    var work = book.Worksheets.Worksheet(1);

                    for (int i = 0; i < _gcMultiRow.RowCount; i++)
                    {
                        for (int k = 0; k < 3; k++)
                        {
                            // For the second block, k + 5 maps cells 0, 1 and 2 to columns E, F
                            // and G in cell order. For example, i = 60 goes to row 1, and E1 gets
                            // "61" and cell 0.
                            if (i > 59 && i < 120)
                            {
                                if (k == 0)
                                {
                                    work.Cell(i - 59, k + 5).Value = (i + 1).ToString() + "  " + _gcMultiRow.Rows[i].Cells[k].Value.ToString();
                                }
                                else
                                {
                                    work.Cell(i - 59, k + 5).Value = _gcMultiRow.Rows[i].Cells[k].Value.ToString();
                                }
                            }
                            else if (i > -1 && i < 60)
                            {
                                // For the first block, k + 1 maps cells 0, 1 and 2 to columns A, B
                                // and C.
                                if (k == 0)
                                {
                                    work.Cell(i + 1, k + 1).Value = (i + 1).ToString() + "  " + _gcMultiRow.Rows[i].Cells[k].Value.ToString();
                                }
                                else
                                {
                                    work.Cell(i + 1, k + 1).Value = _gcMultiRow.Rows[i].Cells[k].Value.ToString();
                                }

                            }
                        }
                    }

                    book.SaveAs(pathPrintTmp);

                    Process.Start(pathPrintTmp);
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message("PrintKobetu" + "\n\n" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Two blocks of 75 rows on the same template as InsatuA, but the cells keep their grid
        /// order: columns A, B, C and E, F, G hold cells 0, 1 and 2. Rows from 150 on are not
        /// written.
        /// </summary>
        public static void Insatu(GcMultiRow _gcMultiRow)
        {
            string pathPrint = @"./\print/\print.xlsx";
            string pathPrintTmp = @"./\print/\tmp.xlsx";


            try
            {
                using (var book = new XLWorkbook(pathPrint))
                {
                    var work = book.Worksheets.Worksheet(1);

                    for (int i = 0; i < _gcMultiRow.RowCount; i++)
                    {
                        for (int k = 0; k < 3; k++)
                        {
                            // i = 75 goes to sheet row 1; i = 149 goes to sheet row 75, the last
                            // row of the second block.
                            if (i > 74 && i < 150)
                            {
                                if (k == 0)
                                {
                                    work.Cell(i - 74, k + 5).Value = (i + 1).ToString() + "  " + _gcMultiRow.Rows[i].Cells[k].Value.ToString();
                                }
                                else
                                {
                                    work.Cell(i - 74, k + 5).Value = _gcMultiRow.Rows[i].Cells[k].Value.ToString();
                                }
                            }
                            else if (i > -1 && i < 75)
                            {
                                // Only the first cell of each row carries the 1-based number,
                                // followed by two spaces.
                                if (k == 0)
                                {
                                    work.Cell(i + 1, k + 1).Value = (i + 1).ToString() + "  " + _gcMultiRow.Rows[i].Cells[k].Value.ToString();
                                }
                                else
                                {
                                    work.Cell(i + 1, k + 1).Value = _gcMultiRow.Rows[i].Cells[k].Value.ToString();
                                }

                            }
                        }
                    }

                    book.SaveAs(pathPrintTmp);

                    Process.Start(pathPrintTmp);
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message("PrintKobetu" + "\n\n" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// A single block with no row limit: each grid row i goes to sheet row i + 1, and its five
        /// cells go to columns A to E. The grid must have at least five cells per row, or the Cells
        /// index throws into the catch.
        /// </summary>
        public static void InsatuOA(GcMultiRow _gcMultiRow)
        {
            string pathPrint = @"./\print/\printBig.xlsx";
            string pathPrintTmp = @"./\print/\tmp.xlsx";


            try
            {
                using (var book = new XLWorkbook(pathPrint))
                {
                    var work = book.Worksheets.Worksheet(1);

                    for (int i = 0; i < _gcMultiRow.RowCount; i++)
                    {
                        // Five cells are read here, against three in the two-block layouts.
                        for (int k = 0; k < 5; k++)
                        {
                            if (k == 0)
                            {
                                work.Cell(i + 1, k + 1).Value = (i + 1).ToString() + "  " + _gcMultiRow.Rows[i].Cells[k].Value.ToString();
                            }
                            else
                            {
                                work.Cell(i + 1, k + 1).Value = _gcMultiRow.Rows[i].Cells[k].Value.ToString();
                            }
                        }
                    }

                    book.SaveAs(pathPrintTmp);

                    Process.Start(pathPrintTmp);
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message("PrintKobetu" + "\n\n" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Same single-block, five-column layout as InsatuOA, written to a different template.
        /// </summary>
        public static void Insatu2(GcMultiRow _gcMultiRow)
        {
            string pathPrint = @"./\print/\print2.xlsx";
            string pathPrintTmp = @"./\print/\tmp.xlsx";


            try
            {
                using (var book = new XLWorkbook(pathPrint))
                {
                    var work = book.Worksheets.Worksheet(1);

                    for (int i = 0; i < _gcMultiRow.RowCount; i++)
                    {
                        for (int k = 0; k < 5; k++)
                        {
                            if (k == 0)
                            {
                                work.Cell(i + 1, k + 1).Value = (i + 1).ToString() + "  " + _gcMultiRow.Rows[i].Cells[k].Value.ToString();
                            }
                            else
                            {
                                work.Cell(i + 1, k + 1).Value = _gcMultiRow.Rows[i].Cells[k].Value.ToString();
                            }
                        }
                    }

                    book.SaveAs(pathPrintTmp);

                    Process.Start(pathPrintTmp);
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message("PrintKobetu" + "\n\n" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Single block on the same template as Insatu2, but cells 1 and 2 change places. Column A
        /// gets the number and cell 0, B gets cell 2, C gets cell 1, and D and E get cells 3 and 4.
        /// </summary>
        public static void InsatuB(GcMultiRow _gcMultiRow)
        {
            string pathPrint = @"./\print/\print2.xlsx";
            string pathPrintTmp = @"./\print/\tmp.xlsx";


            try
            {
                using (var book = new XLWorkbook(pathPrint))
                {
                    var work = book.Worksheets.Worksheet(1);

                    for (int i = 0; i < _gcMultiRow.RowCount; i++)
                    {
                        for (int k = 0; k < 5; k++)
                        {
                            if (k == 0)
                            {
                                // Each row's first column carries the 1-based grid row number, so
                                // the numbering matches the grid even in the one-block layout.
                                work.Cell(i + 1, k + 1).Value = (i + 1).ToString() + "  " + _gcMultiRow.Rows[i].Cells[k].Value.ToString();

                            }
                            else if (k == 1)
                            {
                                work.Cell(i + 1, 3).Value = _gcMultiRow.Rows[i].Cells[1].Value.ToString();
                            }
                            else if (k == 2)
                            {
                                work.Cell(i + 1, 2).Value = _gcMultiRow.Rows[i].Cells[2].Value.ToString();
                            }
                            else
                            {
                                // Cells 3 and 4 keep their positions, in columns D and E.
                                work.Cell(i + 1, k + 1).Value = _gcMultiRow.Rows[i].Cells[k].Value.ToString();
                            }
                        }



                    }

                    book.SaveAs(pathPrintTmp);

                    Process.Start(pathPrintTmp);
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message("PrintKobetu" + "\n\n" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// 範囲内から重複しない乱数を指定個数取得
        /// </summary>
        /// <param name="rangeBegin"></param>
        /// <param name="rangeEnd"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static IEnumerable<int> GetUniqRandomNumbers(int rangeBegin, int rangeEnd, int count)
        {
            // The array holds every value from rangeBegin to rangeEnd inclusive. For example, 1 to
            // 5 gives five slots, and rangeEnd = rangeBegin - 1 gives an empty array. A range that
            // ends lower than that gives a negative size, which throws.
            int[] numbers = new int[rangeEnd - rangeBegin + 1];
            int value = rangeBegin;
            int index = 0;
            // Fills the slots in ascending order, so before shuffling numbers[index] == rangeBegin
            // + index.
            while (value <= rangeEnd)
            {
                numbers[index] = value;
                value++;
                index++;
            }

            // A new Random is created on each call; no generator state is kept between calls.
            Random random = new Random();
            // A partial Fisher-Yates shuffle. Each step swaps slot i with a random slot from i to
            // the end, so the first count slots hold distinct values in random order. For example,
            // with [1, 2, 3, 4, 5] and count 2, it might swap 1 with 4 and then 2 with 5, giving
            // 4, 5. count must not exceed the range size.
            for (int i = 0; i < count; i++)
            {
                // Random.Next has an exclusive upper bound, so j can be any index from i to Length
                // - 1, including i itself.
                int j = random.Next(i, numbers.Length);
                Swap(ref numbers[i], ref numbers[j]);
            }
            // Take yields only the shuffled prefix; the rest of the array is left as the shuffle
            // left it.
            return numbers.Take(count);
        }
        /// <summary>
        /// 各行の先頭に「・」を付ける
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string AddTen(string s)
        {
            // Splitting on "\n" alone leaves any "\r" at the end of each line, so joining again
            // with "\n" restores the original line endings.
            string[] lines = s.Split(new string[] { "\n" }, StringSplitOptions.None);
            for (int i = 0; i < lines.Length; i++)
            {
                // A line that already contains the bullet anywhere, or has one character or fewer,
                // is left unchanged. Because of the kept "\r", a blank CRLF line has length 1 and
                // is skipped, while a one-letter CRLF line such as "a\r" has length 2 and gets a
                // bullet.
                if (!lines[i].Contains("・") && lines[i].Length > 1)
                {
                    lines[i] = "・ " + lines[i];
                }
            }
            return string.Join("\n", lines);
        }
        /// <summary>
        /// 各行の末尾に句点を付ける
        /// </summary>
        /// <param name="s"></param>
        /// <param name="isJapanese"></param>
        /// <returns></returns>
        public static string AddTen(string s, bool isJapanese)
        {
            // The Japanese full stop or the ASCII period is chosen once and used for every line.
            string ten = isJapanese ? "。" : ".";
            StringBuilder sb = new StringBuilder();
            // StringReader.ReadLine accepts \r\n, \r and \n, and AppendLine writes
            // Environment.NewLine, so line endings are normalized in the output.
            using (StringReader reader = new StringReader(s))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Blank lines and one-character lines are dropped from the result entirely,
                    // not just left without a stop. The output therefore has no blank lines and
                    // ends with a newline.
                    if (!string.IsNullOrWhiteSpace(line) && line.Length > 1)
                    {
                        // Trailing spaces are ignored when checking for the stop, but they are
                        // kept in the output. For example, "Hi. " stays as "Hi. " and "Hello"
                        // becomes "Hello.".
                        if (line.TrimEnd().EndsWith(ten))
                        {
                            sb.AppendLine(line);
                        }
                        else
                        {
                            sb.AppendLine(line + ten);
                        }
                    }
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// MakeHtml writes its pages into this folder under the startup directory; the folder is
        /// not created here.
        /// </summary>
        public static string htmlPath = Application.StartupPath + @"\htmlPath";
        public static string mp3Path = Application.StartupPath + @"\mp3Path";
        /// <summary>
        /// Shared by every Dic overload and by Henkou. While it refers to a live window, a lookup
        /// that finds a match does not replace or update it.
        /// </summary>
        public static FormDictionary formDictionary = null;
        /// <summary>
        /// Translat uses this to switch tabs after an authentication failure, so it must be set
        /// before a translation can fail that way.
        /// </summary>
        public static FormMain formMain = null;
        public static FormSuggest formSuggest = null;
        /// <summary>
        /// The print method PrintExcelToukei declares a local of the same name, which hides this
        /// field inside that method.
        /// </summary>
        public static int gyousuu = 0;
        public static int ErrCount = 0;
        public static FbDataAdapter adapter = null;
        public static FbDataAdapter adapter2 = null;
        public static FbDataAdapter adapterNani = null;
        public static DataTable displayDataTable = null;
        public static DataTable displayTableWord = null;
        /// <summary>
        /// Resolved once at type initialization: the current user's desktop path plus a MEC
        /// subfolder.
        /// </summary>
        public static string deskTopFolderString = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\MEC";//デスクトップの取得
        public static string postKind = "";
        /// <summary>
        /// Connection string used by every dictionary lookup for the EngTable queries.
        /// </summary>
        public static string conString = "";
        public static string conString2 = "";
        public static string questionText = "";
        /// <summary>
        /// Replaced by each successful Translat or XTranslat call; a form opened earlier stays open
        /// but is no longer referenced here.
        /// </summary>
        public static FormTranslation formTranslation = null;
        /// <summary>
        /// Assigned a new form by each WordReg call that has a selection.
        /// </summary>
        public static FormWordInput fcWordInput = null;
        public static string nakammi = "";
        public static string dbFilePath = "";
        public static int firstDisplay = 0;
        public static Boolean syeaOK = true;
        public static bool isReg = true;
        /// <summary>
        /// リッチテキストボックスならこれ
        /// </summary>
        /// <param name="textb"></param>
        public static void Copy(LineNumberedRichTextBox textb)
        {
            // With no selection, the whole caret line is copied instead; a blank line is not
            // copied, since Clipboard.SetText rejects an empty string.
            if (textb.SelectedText == "")
            {
                if (GetLineString(textb) != "")
                    Clipboard.SetText(GetLineString(textb));
                return;
            }

            Clipboard.SetText(textb.SelectedText);
        }
        /// <summary>
        /// リッチテキストボックスならこれ
        /// </summary>
        /// <param name="textb"></param>
        public static void Copy(RichTextBox textb)
        {
            // With no selection, the whole caret line is copied instead; a blank line is not
            // copied, since Clipboard.SetText rejects an empty string.
            if (textb.SelectedText == "")
            {
                if (GetLineString(textb) != "")
                    Clipboard.SetText(GetLineString(textb));
                return;
            }
            Clipboard.SetText(textb.SelectedText);
        }
        /// <summary>
        /// Removes every space, not just the outer ones, so "ice cream" is looked up as "icecream".
        /// An empty result shows a message and queries nothing.
        /// </summary>
        public static void Dic(string text)
        {
            string inpTxt = text.Trim().Replace(" ", "");
            if (inpTxt == "" || inpTxt == null)
            {
                zalbenex.Message("テキストが選択されていません。");
                return;
            }

            // A prefix match: the input followed by %. Single quotes are doubled so that a word
            // such as "don't" still forms a valid SQL literal. There is no ORDER BY, so which
            // match is row 0 is up to the database.
            string query = "select * from EngTable where TANGO LIKE '" + inpTxt.Replace("'", "''") + "%'";
            DataRow dr = null;
            // The query runs once for the count and again to read the first row.
            if (DB.DataDisplaya(query, conString2).Rows.Count > 0)
            {
                dr = DB.DataDisplaya(query, conString2).Rows[0];
                // If a dictionary window is already open, a found word is neither shown nor
                // reported; only a miss gives a message.
                if (formDictionary == null || formDictionary.IsDisposed)
                {
                    // Columns 1 and 2 of the first matching row are passed to the window.
                    formDictionary = new FormDictionary(dr[1].ToString(), dr[2].ToString());

                    formDictionary.Show();
                    return;
                }
            }
            else
            {
                zalbenex.Message("該当なし");
            }
        }
        /// <summary>
        /// Same lookup as Dic(string), taking the selected text of a TextBox.
        /// </summary>
        public static void Dic(TextBox textb)
        {
            string inpTxt = textb.SelectedText.Trim().Replace(" ", "");
            if (inpTxt == "" || inpTxt == null)
            {
                zalbenex.Message("テキストが選択されていません。");
                return;
            }

            string query = "select * from EngTable where TANGO LIKE '" + inpTxt.Replace("'", "''") + "%'";
            DataRow dr = null;
            if (DB.DataDisplaya(query, conString2).Rows.Count > 0)
            {
                dr = DB.DataDisplaya(query, conString2).Rows[0];
                if (formDictionary == null || formDictionary.IsDisposed)
                {
                    formDictionary = new FormDictionary(dr[1].ToString(), dr[2].ToString());

                    formDictionary.Show();
                    return;
                }
            }
            else
            {
                zalbenex.Message("該当なし");
            }
        }
        /// <summary>
        /// Opens the dictionary window with an entry, a mode and a date. As with the lookups,
        /// nothing happens while a live window exists.
        /// </summary>
        public static void Henkou(string eiwa, int mode, string date)
        {
            if (formDictionary == null || formDictionary.IsDisposed)
            {
                formDictionary = new FormDictionary(eiwa, mode, date);
                formDictionary.Show();
            }
        }
        public static void WordReg(LineNumberedRichTextBox textb)
        {
            // The selected word goes to the input form, which fills it from the dictionary; the
            // caret's line becomes the example sentence.
            string inpTxt = textb.SelectedText.Trim();
            if (inpTxt == "" || inpTxt == null)
            {
                zalbenex.Message("テキストを選択してくだい。");
                return;
            }
            // The whole line at the caret goes with the word, taken from the line-numbered box's
            // own text.
            fcWordInput = new FormWordInput(inpTxt, GetLineString(textb));
            fcWordInput.Show();
        }
        /// <summary>
        /// Same flow as the line-numbered overload, for a plain RichTextBox.
        /// </summary>
        public static void WordReg(RichTextBox textb)
        {
            string inpTxt = textb.SelectedText.Trim();
            if (inpTxt == "" || inpTxt == null)
            {
                zalbenex.Message("テキストを選択してくだい。");
                return;
            }
            fcWordInput = new FormWordInput(inpTxt, GetLineString(textb));
            fcWordInput.Show();
        }
        /// <summary>
        /// Unlike Dic, the text is not trimmed, spaces are kept, and empty input is not rejected.
        /// Null or empty input turns into LIKE '%', which matches every row, so the first row of
        /// the table is shown.
        /// </summary>
        public static void Dic2(string text)
        {
            string inpTxt = text;
            string query = "select * from EngTable where TANGO LIKE '" + (inpTxt ?? "").Replace("'", "''") + "%'";
            DataRow dr = null;
            if (DB.DataDisplaya(query, conString2).Rows.Count > 0)
            {
                dr = DB.DataDisplaya(query, conString2).Rows[0];
                if (formDictionary == null || formDictionary.IsDisposed)
                {

                    formDictionary = new FormDictionary(dr[1].ToString(), dr[2].ToString());
                    formDictionary.Show();
                    return;
                }
            }
            else
            {
                zalbenex.Message("該当なし");
            }
        }
        /// <summary>
        /// Selection-based lookup for a RichTextBox, with the same space removal and prefix query
        /// as Dic(string).
        /// </summary>
        public static void Dic(RichTextBox textb)
        {
            string inpTxt = textb.SelectedText.Trim().Replace(" ", "");
            if (inpTxt == "" || inpTxt == null)
            {
                zalbenex.Message("テキストを選択してくだい。");
                return;
            }

            string query = "select * from EngTable where TANGO LIKE '" + inpTxt.Replace("'", "''") + "%'";
            DataRow dr = null;
            if (DB.DataDisplaya(query, conString2).Rows.Count > 0)
            {
                dr = DB.DataDisplaya(query, conString2).Rows[0];
                if (formDictionary == null || formDictionary.IsDisposed)
                {
                    formDictionary = new FormDictionary(dr[1].ToString(), dr[2].ToString());

                    formDictionary.Show();
                    return;
                }
            }
            else
            {
                zalbenex.Message("該当なし");
            }
        }
        /// <summary>
        /// Selection-based lookup for a LineNumberedRichTextBox, identical in flow to the
        /// RichTextBox overload.
        /// </summary>
        public static void Dic(LineNumberedRichTextBox textb)
        {
            string inpTxt = textb.SelectedText.Trim().Replace(" ", "");
            if (inpTxt == "" || inpTxt == null)
            {
                zalbenex.Message("テキストを選択してくだい。");
                return;
            }

            string query = "select * from EngTable where TANGO LIKE '" + inpTxt.Replace("'", "''") + "%'";
            DataRow dr = null;
            if (DB.DataDisplaya(query, conString2).Rows.Count > 0)
            {
                dr = DB.DataDisplaya(query, conString2).Rows[0];
                if (formDictionary == null || formDictionary.IsDisposed)
                {
                    formDictionary = new FormDictionary(dr[1].ToString(), dr[2].ToString());

                    formDictionary.Show();
                    return;
                }
            }
            else
            {
                zalbenex.Message("該当なし");
            }
        }
        /// <summary>
        /// リッチテキスト　カーソルがある行のテキストを取得
        /// </summary>
        /// <param name="textb"></param>
        /// <returns></returns>
        public static string GetLineString(RichTextBox textb)
        {
            try
            {
                string s = textb.Text;

                //変更する前のキャレットの位置を取得
                int CurPos = textb.SelectionStart;
                int lineIndex = 1;
                int start = 0, end = 0;

                // The search starts just after the previous newline, so each newline is counted
                // once; -1 means the caret is on the last line.
                end = s.IndexOf('\n', start);//改行位置を検索
                // A newline exactly at the caret counts as the end of the current line, not the
                // start of the next.
                while (end < CurPos && end != -1)
                {
                    start = end + 1;
                    lineIndex++;
                    end = s.IndexOf('\n', start);//改行位置を検索
                }

                // lineIndex starts at 1, so lineIndex - 1 indexes Lines. An empty box has no lines
                // and gives "". Any other failure is shown and returns "".
                return textb.Lines.Length == 0 ? "" : textb.Lines[lineIndex - 1];
            }
            catch (Exception ex)
            {
                zalbenex.Message(ex + "\nGetLineString");
                return "";
            }
        }
        /// <summary>
        /// リッチテキスト　カーソルがある行のテキストを取得
        /// </summary>
        /// <param name="textb"></param>
        /// <returns></returns>
        public static string GetLineString(LineNumberedRichTextBox textb)
        {
            // Same newline walk as the RichTextBox overload, run on the line-numbered box's Text
            // and Lines.
            try
            {
                string s = textb.Text;

                //変更する前のキャレットの位置を取得
                int CurPos = textb.SelectionStart;
                int lineIndex = 1;
                int start = 0, end = 0;

                end = s.IndexOf('\n', start);//改行位置を検索
                while (end < CurPos && end != -1)
                {
                    start = end + 1;
                    lineIndex++;
                    end = s.IndexOf('\n', start);//改行位置を検索
                }

                return textb.Lines.Length == 0 ? "" : textb.Lines[lineIndex - 1];
            }
            catch (Exception ex)
            {
                // Any failure in the walk, such as an index outside Lines, is shown with the
                // exception and gives "" instead of throwing.
                zalbenex.Message(ex + "\nGetLineString");
                return "";
            }
        }

        /// <summary>
        /// async void: the caller cannot await it, and control returns at the first await. Every
        /// exception after that point is handled by the catch below. Text containing any hiragana,
        /// katakana or CJK ideograph is sent for English; any other text is sent for Japanese.
        /// </summary>
        public static async void Translat(string text, string nihongo, bool isNihongo)
        {
            try
            {
                // 認証キーの存在チェック
                if (!CheckAuth_key())
                    return;

                // A new client is created and disposed for each request.
                using (var client = new HttpClient())
                {
                    // リクエストメッセージを構築
                    var request = new HttpRequestMessage(HttpMethod.Post, SetConfig.URL_Deepl);

                    // 日本語チェック
                    bool isJapanese = IsJapanese(text);

                    // リクエストのコンテンツを構成
                    var requestContent = new List<string>
            {
                $"auth_key={SetConfig.auth_key}",
                $"text={System.Net.WebUtility.UrlEncode(text)}",
                $"target_lang={(isJapanese ? "EN" : "JA")}"
            };

                    // The body is sent as form-urlencoded text; only the text needs URL-encoding.
                    request.Content = new StringContent(string.Join("&", requestContent));
                    request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/x-www-form-urlencoded");

                    // リクエスト送信
                    var response = await client.SendAsync(request);

                    // On failure the response body is read only so it can be shown in the message.
                    if (!response.IsSuccessStatusCode)
                    {
                        string error = await response.Content.ReadAsStringAsync();

                        // 認証エラー処理
                        if (response.StatusCode == System.Net.HttpStatusCode.Forbidden ||
                            response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                        {
                            // A 401 or 403 is taken to mean a bad key. After the message, the main
                            // form is switched to tab 4 and inner tab 1.
                            zalbenex.Message("認証に失敗しました。auth_key が正しくありません。正しい auth_key を入力してください。", MessageIcon.Stop);
                            formMain.tabControl1.SelectedIndex = 4;
                            formMain.tabControl2.SelectedIndex = 1; // 設定タブに移動
                        }
                        else
                        {
                            zalbenex.Message($"翻訳中にエラーが発生しました: {response.StatusCode}\n{error}", MessageIcon.Stop);
                        }

                        return;
                    }

                    // 正常時の処理
                    string resString = await response.Content.ReadAsStringAsync();
                    // A body without a translations array, or with an empty one, makes the dynamic
                    // access throw into the catch below.
                    dynamic resJson = JsonConvert.DeserializeObject(resString);
                    string translatedText = resJson["translations"][0]["text"].ToString();
                    // A new window is opened for each result; the previous one is not closed.
                    formTranslation = new FormTranslation(isNihongo);
                    formTranslation.Show();
                    if (isNihongo)
                    {
                        // In isNihongo mode the translated text is followed by the original
                        // Japanese, each under its own header.
                        formTranslation.richJapaneseInp.Text = "[回答を翻訳]\r\n" + translatedText + "\r\n\r\n[オリジナル日本語]\r\n" + nihongo;
                    }

                    else
                    {
                        formTranslation.richJapaneseInp.Text = translatedText;
                    }
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message("予期しないエラーが発生しました:\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Single quotes in text and nihongo are doubled before sending, so the text that is
        /// translated contains the doubled quotes. The result is shown in a message box, not a
        /// form.
        /// </summary>
        public static async void XXXTranslat(string text, string nihongo, bool isNihongo)
        {
            try
            {
                // 文字列置換処理をメソッドの最初に行う
                text = text.Replace("'", "''");
                nihongo = nihongo.Replace("'", "''");

                // 認証キーの存在チェック
                if (!CheckAuth_key())
                    return;

                // Same request and status handling as Translat, except that the text is sent
                // without URL-encoding and a failure only shows a message.
                using (var client = new HttpClient())
                {
                    // リクエストメッセージを構築
                    var request = new HttpRequestMessage(HttpMethod.Post, SetConfig.URL_Deepl);

                    // 日本語チェック
                    bool isJapanese = IsJapanese(text);

                    // リクエストのコンテンツを構成
                    var requestContent = new List<string>
            {
                $"authd_key={SetConfig.auth_key}",
                $"text={text}",
                $"target_lang={(isJapanese ? "EN" : "JA")}"
            };

                    request.Content = new StringContent(string.Join("&", requestContent));
                    request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/x-www-form-urlencoded");

                    // リクエスト送信
                    var response = await client.SendAsync(request);

                    if (!response.IsSuccessStatusCode)
                    {
                        string error = await response.Content.ReadAsStringAsync();

                        // 認証エラー処理
                        if (response.StatusCode == System.Net.HttpStatusCode.Forbidden ||
                            response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                        {
                            zalbenex.Message($"エラー: Deeplのauth_keyが無効です。正しいキーを入力してください。");
                        }
                        else
                        {
                            zalbenex.Message($"エラーが発生しました: {response.StatusCode} - {error}");
                        }

                        return;
                    }

                    // 正常時の処理
                    string resString = await response.Content.ReadAsStringAsync();
                    dynamic resJson = JsonConvert.DeserializeObject(resString);
                    string translatedText = resJson["translations"][0]["text"].ToString();
                    zalbenex.Message(translatedText);
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message("予期しないエラーが発生しました:\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Does not check the status code: any response body goes through the same JSON parse. A
        /// body without translations ends in the catch, which shows the exception text.
        /// </summary>
        public static async void XXTranslat(string text, string nihongo, bool isNihongo)
        {
            try
            {
                text = text.Replace("'", "''");
                nihongo = nihongo.Replace("'", "''");
                if (CheckAuth_key() == false)
                {
                    return;
                }

                using (HttpClient httpClient = new HttpClient())
                {
                    HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, SetConfig.URL_Deepl);

                    var isJapanese = IsJapanese(text);
                    var requestContent = new List<string>();
                    requestContent.Add("auth_key=" + SetConfig.auth_key);
                    requestContent.Add("text=" + text);
                    if (isJapanese == false)
                    {
                        requestContent.Add("target_lang=JA");
                    }
                    else
                    {
                        requestContent.Add("target_lang=EN");
                    }

                    request.Content = new StringContent(string.Join("&", requestContent));
                    request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/x-www-form-urlencoded");
                    var response = await httpClient.SendAsync(request);

                    // レスポンスを受け取る
                    var resString = await response.Content.ReadAsStringAsync();

                    // 結果抽出
                    dynamic result = JsonConvert.DeserializeObject(resString);
                    zalbenex.Message(result.translations[0].text.ToString());
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message(ex.ToString());
            }
        }
        /// <summary>
        /// Same form output as Translat, but with no status check; a failed response surfaces only
        /// as an exception in the catch.
        /// </summary>
        public static async void XTranslat(string text, string nihongo, bool isNihongo)
        {
            try
            {
                text = text.Replace("'", "''");
                nihongo = nihongo.Replace("'", "''");
                if (CheckAuth_key() == false)
                {
                    return;
                }

                using (HttpClient httpClient = new HttpClient())
                {
                    HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, SetConfig.URL_Deepl);

                    var isJapanese = IsJapanese(text);
                    var requestContent = new List<string>();
                    requestContent.Add("auths_key=" + SetConfig.auth_key);
                    requestContent.Add("text=" + text);
                    if (isJapanese == false)
                    {
                        requestContent.Add("target_lang=JA");
                    }
                    else
                    {
                        requestContent.Add("target_lang=EN");
                    }

                    request.Content = new StringContent(string.Join("&", requestContent));
                    request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/x-www-form-urlencoded");
                    var response = await httpClient.SendAsync(request);

                    // レスポンスを受け取る
                    var resString = await response.Content.ReadAsStringAsync();

                    // 結果抽出
                    dynamic result = JsonConvert.DeserializeObject(resString);
                    // A new FormTranslation is created each time and stored in the shared field.
                    formTranslation = new FormTranslation(isNihongo);
                    formTranslation.Show();
                    if (isNihongo)
                    {
                        formTranslation.richJapaneseInp.Text = "[回答を翻訳]\r\n" + result.translations[0].text.ToString() + "\r\n\r\n" + "[オリジナル日本語]\r\n" + nihongo;
                    }

                    else
                    {
                        formTranslation.richJapaneseInp.Text = result.translations[0].text.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message(ex + "\n\nSave");
            }
        }

        /// <summary>
        /// &lt;br&gt; and &lt;BR&gt; become line breaks before tag stripping, because the strip
        /// would otherwise delete them. Other casings such as &lt;Br&gt; are removed with no break.
        /// </summary>
        public static string ExcludeTag(string s, bool breakAfterDot)
        {
            string replaceString = "";

            // 文章の文章内にタグを除外　改行は\r\n
            replaceString = s.Replace("<br>", "\r\n");
            replaceString = replaceString.Replace("<BR>", "\r\n");
            // The lazy pattern removes each tag separately. For example, "a<b>x</b>" becomes "ax".
            // Because '.' does not match a newline, a tag that spans lines is left in place.
            replaceString = Regex.Replace(replaceString, @"<.*?>", string.Empty);
            // When breakAfterDot is set, every '.' gets a line break after it, including the dots in
            // abbreviations and decimals.
            if (breakAfterDot)
            {
                replaceString = replaceString.Replace(".", ".\r\n");
            }
            // The result is always framed by a leading and a trailing CRLF, even for empty input.
            return "\r\n" + replaceString + "\r\n";
        }
        /// <summary>
        /// Case-insensitive version: any &lt;br…&gt; form, including &lt;br/&gt; and &lt;BR&gt;,
        /// becomes a line break, as does &lt;p&gt;. Each question mark also gets a line break after
        /// it, and then the remaining tags are removed.
        /// </summary>
        public static string ExcludeTag(string s)
        {
            string replaceString = "";
            replaceString = Regex.Replace(s, "<br.*?>", "\r\n", RegexOptions.IgnoreCase);
            replaceString = replaceString.Replace("<p>", "\r\n");
            replaceString = replaceString.Replace("<br>", "\r\n");
            replaceString = replaceString.Replace("<BR>", "\r\n");
            replaceString = replaceString.Replace("</p><p>", "\r\n");
            // This runs before tag stripping, so a '?' inside a tag also gets a break. The lazy
            // tag pattern cannot match across that break, so such a tag is left in the text.
            replaceString = replaceString.Replace("?", "?\r\n");
            replaceString = Regex.Replace(replaceString, @"<.*?>", string.Empty);
            return "\r\n" + replaceString + "\r\n";
        }
        /// <summary>
        /// バイト文字で切り出し
        /// </summary>
        /// <param name="str"></param>
        /// <param name="byteCount"></param>
        /// <returns></returns>
        public static string GetByteSubstr(string str, int byteCount)
        {
            // Length is measured in Shift_JIS bytes, where ASCII takes one byte and full-width
            // Japanese takes two, so a Japanese character uses twice as much of the limit.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");

            //文字数が同じなら切らない
            if (enc.GetByteCount(str) <= byteCount)
                return str;

            byte[] bytes = enc.GetBytes(str);

            // Because the string is longer than byteCount bytes, byteCount + 1 is always within
            // the array. If the cut splits a two-byte character, prev ends with a broken character
            // and next completes it, so both decode to the same number of characters and the
            // broken last character is removed. For example, "あい" cut at 3 gives "あ".
            // Mono's Shift_JIS decoder adds a NUL after a broken last character; it is trimmed.
            string prev = enc.GetString(bytes, 0, byteCount).TrimEnd('\0');
            string next = enc.GetString(bytes, 0, byteCount + 1);

            if (prev.Length == next.Length)
                return prev.Remove(prev.Length - 1);
            else
                return prev;
        }
        /// <summary>
        /// Removes list numbering such as "1." or "12." anywhere in the text, for example the
        /// prefixes added by AddRichNum. A decimal such as "3.5" also loses its "3.", leaving "5".
        /// </summary>
        public static string MakeTwitter280(string allDis, string txtTag)
        {
            allDis = Regex.Replace(allDis, @"[0-9]+[.]", "");
            string s = "";
            // The body budget is 280 bytes minus the bytes of the blank-line separator and the
            // tag, so the finished text stays within 280 Shift_JIS bytes.
            s = GetByteSubstr(allDis, 280 - Encoding.GetEncoding("Shift_JIS").GetByteCount("\r\n\r\n" + txtTag));
            StringBuilder sb = new StringBuilder();
            char[] chars = (s.ToCharArray());
            Boolean isAddString = false;
            // The body is cut to leave room for the tag. The scan runs backwards, and copying
            // starts only at the last '。' or '.', so a sentence cut short is dropped; the tag
            // follows the body. Text with no sentence end gives "".
            for (int i = chars.Length - 1; i >= 0; i--)
            {
                if (chars[i].ToString() == "。" || chars[i].ToString() == ".")
                {
                    isAddString = true;
                }
                if (isAddString)
                {
                    sb.Append(chars[i]);
                }
            }
            // The characters were collected from the end backwards, so they are reversed to
            // restore reading order.
            string body = new string(sb.ToString().Reverse().ToArray());
            return body == "" ? "" : body + "\r\n\r\n" + txtTag;
        }
        /// <summary>
        /// Pairs each Japanese sentence with the English sentence at the same index and merges
        /// neighbouring pairs when they fit in 280 Shift_JIS bytes. It returns one string per post,
        /// each ending with the tag.
        /// </summary>
        public static List<string> MakeTwitterAll(string answer, string nihongo, string txtTag)
        {
            answer = Regex.Replace(answer, @"[0-9]+[.]", "");
            // Honorific abbreviations lose their dot so that the split below does not cut a
            // sentence after Mr or Mrs.
            answer = answer.Replace("Mr.", "Mr ").Replace("Ms.", "Ms ").Replace("Mrs.", "Mrs ").Replace("Miss.", "Miss ");
            // English splits on both '.' and '?'. Each piece later gets a '.', so a question ends
            // in a period in the output.
            string[] eArray = answer.Split(new string[] { ".", "?" }, StringSplitOptions.None);
            string[] jArray = nihongo.Split(new string[] { "。" }, StringSplitOptions.None);
            Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");
            List<string> twitterStrings = new List<string>();
            List<string> mergedTwitterStrings = new List<string>();
            int breakCount = 0;
            // Only as many pairs as the shorter list are built; extra sentences on either side are
            // dropped.
            if (eArray.Length > jArray.Length)
            {
                breakCount = jArray.Length;
            }
            else
            {
                breakCount = eArray.Length;
            }
            string plus = "\r\n\r\n" + txtTag;


            for (int i = 0; i < breakCount; i++)
            {
                // Each pair is the Japanese sentence with '。', a line break, the English sentence
                // with '.', then the blank line and tag.
                twitterStrings.Add(jArray[i] + "。" + "\r\n" + eArray[i] + "." + plus);
            }


            int byteCountOne = 0;
            int byteCountTwo = 0;
            int postCount = 0;
            for (int i = 0; i < twitterStrings.Count; i++)
            {
                byteCountOne = sjisEnc.GetByteCount(twitterStrings[i]);
                if (i + 1 < twitterStrings.Count)
                {
                    // The next pair is measured without its tag, because a merge keeps only one
                    // tag, at the end.
                    byteCountTwo = sjisEnc.GetByteCount(twitterStrings[i + 1].Replace(plus, ""));
                }

                // If the two together would exceed 280 bytes, this pair is posted alone. For the
                // last pair, both branches add it unchanged.
                if (byteCountOne + byteCountTwo > 280)
                {
                    mergedTwitterStrings.Add(twitterStrings[i]);
                }
                else
                {
                    if (i + 1 < twitterStrings.Count)
                    {
                        // Merging drops the first pair's tag and appends the whole second pair,
                        // which still ends with the tag.
                        mergedTwitterStrings.Add(twitterStrings[i].Replace(plus, "") + "\r\n" + twitterStrings[i + 1]);
                    }
                    else
                    {
                        mergedTwitterStrings.Add(twitterStrings[i]);
                    }

                    // Skips the pair that was just merged, so each pair appears in exactly one
                    // post.
                    i++;
                }
                postCount++;
            }
            return mergedTwitterStrings;
        }
        /// <summary>
        /// Builds a single post from the first Japanese and English sentence pair, adding the
        /// second pair when both fit. Numbering and honorific dots are handled as in
        /// MakeTwitterAll, and English is split on '.' only.
        /// </summary>
        public static string MakeTwitter(string allDis, string nihongo, string txtTag)
        {
            string tweet = "";
            allDis = Regex.Replace(allDis, @"[0-9]+[.]", "");
            allDis = allDis.Replace("Mr.", "Mr ").Replace("Ms.", "Ms ").Replace("Mrs.", "Mrs ").Replace("Miss.", "Miss ");
            string[] eArray = allDis.Split(new string[] { "." }, StringSplitOptions.None);
            string[] jArray = nihongo.Split(new string[] { "。" }, StringSplitOptions.None);
            Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");

            // Both splits must give at least two pieces. A single sentence with a final stop
            // already gives two, since the split leaves an empty piece after the stop.
            if (eArray.Length > 1 && jArray.Length > 1)
            {
                string firstPair = jArray[0] + "。\r\n" + eArray[0] + ".";
                string secondPair = jArray[1] + "。\r\n" + eArray[1] + ".";
                string plus = "\r\n\r\n" + txtTag;
                // The tag is counted once, with the first pair, since a combined post carries only
                // one tag.
                int byteCountOne = sjisEnc.GetByteCount(firstPair + plus);
                int byteCountTwo = sjisEnc.GetByteCount(secondPair);

                // The limit is strict: a total of exactly 280 bytes does not include the second
                // pair.
                if (byteCountOne + byteCountTwo < 280)
                {
                    tweet = firstPair + "\r\n" + secondPair + plus;
                }
                else if (byteCountOne < 280)
                {
                    tweet = firstPair + plus;
                }
                else
                {
                    // An over-long first pair is still returned whole, with only a warning; it is
                    // not cut.
                    tweet = firstPair + plus;
                    zalbenex.Message("文字数注意", MessageIcon.Warning);
                }
            }
            else
            {
                zalbenex.Message("各行２行以上記載してください。");
                return "";
            }
            return tweet;
        }

        public static string GetBody(string s, bool joinAll)
        {
            string body = "";
            // The text is split on "//". When joinAll is set, all parts are joined back without the
            // separators. Otherwise only the second part is kept, and it is "" when there is no
            // "//".
            string[] parts = s.Split(new[] { "//" }, StringSplitOptions.None);
            if (joinAll)
            {
                for (int i = 0; i < parts.Length; i++)
                {
                    body += parts[i];
                }
            }
            else
            {
                if (parts.Length > 1)
                {
                    body = parts[1];
                }
            }

            // Like ExcludeTag, the result is framed by a leading and a trailing CRLF.
            return "\r\n" + body + "\r\n";
        }

        /// <summary>
        /// Returns false and shows guidance when SetConfig.auth_key is null or empty, and opens the
        /// sign-up instructions in the default browser. The translation methods stop before any
        /// request when this returns false.
        /// </summary>
        public static bool CheckAuth_key()
        {
            bool hasKey = true;
            if (SetConfig.auth_key == null || SetConfig.auth_key == "")
            {
                zalbenex.Message("auth_keyが登録されていません。auth_keyの無料登録説明のサイトを開きますので、この要領で登録してください。費用は一切かかりません。" + "\n\nこの要領で登録後にキーが発行されますので、そのキーを当ソフトの「設定」-「auth_key」に記述してください。", MessageIcon.Information);
                string url = @"https://manual.example/deepl-signup/";
                Process.Start(new System.Diagnostics.ProcessStartInfo(url) { UseShellExecute = true });
                hasKey = false;
            }
            return hasKey;
        }
        /// <summary>
        /// Writes the title to C2 and the list items into column C from row 5 down, with a group
        /// number in column B on every third row. The result goes to its own temporary workbook.
        /// </summary>
        public static void PrintExcelStudy(List<string> dList, string title)
        {
            string pathPrint = @"./\print/\PrintExcelStudy.xlsx";
            string pathPrintTmp = @"./\print/\tmpStudy.xlsx";
            try
            {
                using (var book = new XLWorkbook(pathPrint))
                {
                    var work = book.Worksheets.Worksheet(1);
                    work.Cell(2, 3).Value = title;

                    int bangouYoko = 0;
                    for (int i = 0; i < dList.Count; i++)
                    {
                        // With bangouYoko falling by one per group, the numbers come out 1, 2, 3.
                        // For example, i = 0 gives 0 + 0 + 1 = 1, i = 3 gives 3 - 2 + 1 = 2, and i
                        // = 6 gives 6 - 4 + 1 = 3.
                        if (i % 3 == 0)
                        {
                            work.Cell(5 + i, 2).Value = (i + (bangouYoko * 2) + 1).ToString();
                            bangouYoko--;
                        }
                        // Line breaks differ by position. Items from index 3 get a trailing CRLF,
                        // items 1 and 2 a leading one, and item 0 none.
                        if (i > 2)
                        {
                            work.Cell(5 + i, 3).Value = dList[i] + "\r\n";
                        }
                        else if (i > 0)
                        {
                            work.Cell(5 + i, 3).Value = "\r\n" + dList[i];
                        }
                        else
                        {
                            work.Cell(5 + i, 3).Value = dList[i];
                        }


                    }
                    book.SaveAs(pathPrintTmp);


                    Process.Start(pathPrintTmp);
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message("PrintGyousyabetu" + "\n\n" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// begin and end must lie within the grid's rows, with end exclusive, and each row must
        /// have at least five cells.
        /// </summary>
        public static void PrintExcel(GcMultiRow gcMultiRow, bool joinAll, int begin, int end,bool kaigyou)
        {
            string pathPrint = @"./\print/\printExcel.xlsx";
            string pathPrintTmp = @"./\print/\tmp.xlsx";
            try
            {
                using (XLWorkbook book = new XLWorkbook(pathPrint))
                {
                    var work = book.Worksheets.Worksheet(1);
                    // Rows begin to end-1 are written from sheet row 4. Column B holds the 1-based
                    // row number. Cell 2 goes through ExcludeTag and then GetBody with joinAll; the
                    // other cells use ExcludeTag with the kaigyou line-break option.
                    for (int i = begin; i < end; i++)
                    {
                        for (int k = 0; k < 5; k++)
                        {
                            if (k == 0)
                            {
                                // Column B holds the 1-based grid row number. For example, with
                                // begin = 10, grid row 10 goes to sheet row 4 and is numbered 11.
                                work.Cell(4 + i - begin, 2 + k).Value = (i + 1).ToString();
                                continue;
                            }
                            if (k == 2)
                            {
                                // Cell 2 goes to column D as the part after "//", or as all parts
                                // joined when joinAll is set, once its tags are stripped.
                                work.Cell(4 + i - begin, 2 + k).Value = AppGlobals.GetBody(AppGlobals.ExcludeTag(gcMultiRow.Rows[i].Cells[k].Value.ToString()), joinAll);
                            }
                            else
                            {
                                // Cells 1, 3 and 4 go to columns C, E and F, with tags stripped
                                // and, when kaigyou is set, a line break after every dot.
                                work.Cell(4 + i - begin, 2 + k).Value = AppGlobals.ExcludeTag(gcMultiRow.Rows[i].Cells[k].Value.ToString(), kaigyou);
                            }
                        }
                    }
                    book.SaveAs(pathPrintTmp);

                    Process.Start(pathPrintTmp);
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message("PrintGyousyabetu" + "\n\n" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Lists rows from begin to end-1 whose textBoxCell1 is not empty. Each written row gets
        /// its number, input date, hour, weekday, textBoxCell2 and body. Rows are packed from sheet
        /// row 4 with no gaps for skipped rows.
        /// </summary>
        public static void PrintExcelToukei(GcMultiRow gcMultiRow, int begin, int end)
        {
            string pathPrint = @"./\print/\printExcelToukei.xlsx";
            string pathPrintTmp = @"./\print/\tmp.xlsx";
            try
            {
                using (XLWorkbook book = new XLWorkbook(pathPrint))
                {
                    var work = book.Worksheets.Worksheet(1);
                    // The header shows the 1-based first row and end, which is also the 1-based
                    // number of the last row included.
                    work.Cell(1, 2).Value = "番号　" + (begin + 1).ToString() + "～" + (end);
                    int gyousuu = 0;
                    for (int i = begin; i < end; i++)
                    {

                        string body = gcMultiRow.Rows[i].Cells["textBoxCell1"].Value.ToString();

                        string datetime = gcMultiRow.Rows[i].Cells["textINPDATA"].Value.ToString();//入力日
                        // The date is parsed with the current culture before the empty-body check,
                        // so even skipped rows need a parseable date. Otherwise the whole export
                        // stops in the catch.
                        DateTime date = DateTime.Parse(datetime);
                        // "ddd" gives the current culture's short weekday name, and Hour is 0–23.
                        string weekday = date.ToString("ddd");
                        string hour = date.Hour.ToString();
                        if (body != "")
                        {
                            work.Cell(4 + gyousuu, 2).Value = (i + 1).ToString();
                            work.Cell(4 + gyousuu, 3).Value = datetime;
                            work.Cell(4 + gyousuu, 4).Value = hour;
                            work.Cell(4 + gyousuu, 5).Value = weekday;
                            work.Cell(4 + gyousuu, 6).Value = gcMultiRow.Rows[i].Cells["textBoxCell2"].Value.ToString();
                            work.Cell(4 + gyousuu, 7).Value = body;
                            // This local counter advances only for written rows, which keeps the
                            // output contiguous.
                            gyousuu++;
                        }
                    }
                    book.SaveAs(pathPrintTmp);
                    Process.Start(pathPrintTmp);
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message("PrintGyousyabetu" + "\n\n" + ex.Message.ToString());
            }
        }
        public static Boolean IsJapanese(string text)
        {
            // A single hiragana, katakana or CJK unified ideograph anywhere makes the text count
            // as Japanese. Text with only full-width punctuation or Latin letters does not.
            return Regex.IsMatch(text, @"[\p{IsHiragana}\p{IsKatakana}\p{IsCJKUnifiedIdeographs}]+");
        }
        public static string GetEachChatContent(string html, string seiki, int no)
        {
            // Returns the last entry of the list from zalbenex.SeikiNukuMultiList, or "" when that
            // list is empty.
            string lastMatch = "";
            List<string> matches = zalbenex.SeikiNukuMultiList(html, seiki, 1);
            if (matches.Count > 0)
            {
                lastMatch = matches[matches.Count - 1];
            }
            return lastMatch;

        }
        /// <summary>
        /// Collects one result per pattern and returns the one from the lowest-index pattern that
        /// is longer than five characters, or "" if none is.
        /// </summary>
        public static string GetChatContent(string html, string[] seiki)
        {
            string content = "";
            List<string> list = new List<string>();

            // リストにつめて
            for (var i = 0; i < seiki.Length; i++)
            {
                list.Add(GetEachChatContent(html, seiki[i], i));
            }

            // 上から順番に実体文字を返す
            list.Reverse();
            foreach (var item in list)
            {
                if (item.Length > 5)
                {
                    content = item;
                }
            }
            return content;

        }
        /// <summary>
        /// Prefixes each line of the box, including blank lines, with its 1-based number and ". ",
        /// and ends every line with CRLF. An empty box gives "".
        /// </summary>
        public static string AddRichNum(RichTextBox richtext)
        {
            int i = 1;
            string numbered = string.Empty;
            foreach (string line in richtext.Lines)
            {
                numbered = numbered + i.ToString() + ". " + line + "\r\n";
                i++;
            }
            return numbered;
        }
    }
}
