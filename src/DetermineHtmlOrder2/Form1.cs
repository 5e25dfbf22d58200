/*
 * Finds the order in which a set of numbered HTML fragment files fits together best. Clicking
 * Start reads the files and builds every ordering of them into the shared permutationList. For
 * each ordering it joins the texts, splits them into clsData tokens with convertToClsData and
 * scores the result with checkData. The lowest score, where each nesting error weighs ten against
 * the tokenizer's count, wins, and its zero-based file indices are written to the text box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DetermineHtmlOrder2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One candidate ordering: zero-based indices into the list of file contents, in the order
        /// they are joined.
        /// </summary>
        private class clsPermutation
        {
            public List<int> permutation = new List<int>();
        }

        /// <summary>
        /// Filled by makePermutationsList and read by btnStart_Click; it is cleared at the start of
        /// each click so orderings from an earlier run do not pile up.
        /// </summary>
        List<clsPermutation> permutationList = new List<clsPermutation>();

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With the default prefix "portions", number 1 gives portions-1.html; a relative name is
        /// resolved against the current directory.
        /// </summary>
        private string getFilename(int number)
        {
            return tbFilenamePrefix.Text + "-" + number.ToString() + ".html";
        }

        /// <summary>
        /// Splits HTML text into Content, OpenTag, CloseTag and Attribute tokens appended to
        /// fileData. It returns a counter that grows with each character between a tag's '/' and
        /// its '&gt;' and with each close tag written with a trailing slash. A self-closing tag
        /// such as &lt;br/&gt; yields an OpenTag followed by an added CloseTag with the same name,
        /// so checkData sees it as balanced. If the text ends inside a token, that token is marked
        /// partialOnly and the method returns early.
        /// </summary>
        private int convertToClsData(StringReader sr, List<clsData> fileData)
        {
            int numberOfTags = 0, value;
            clsData data = new clsData();
            string closeTag = "";

            while (true)
            {
                // Collect text up to the next '<'; at end of input, any pending text becomes a
                // final Content token.
                do
                {
                    if (sr.Peek() < 0) {
                        data.partialOnly = true;
                        if (data.data != "") {
                            data.dataType = clsData.dataTypeEnum.Content;
                            fileData.Add(data);
                        }
                        return numberOfTags;
                    }
                    value = sr.Read();
                    if (value != '<') data.data += Convert.ToChar(value).ToString();
                } while (value != '<');

                if (data.data != "")
                {
                    data.dataType = clsData.dataTypeEnum.Content;
                    fileData.Add(data);
                    data = new clsData();
                }

                // A trailing '<' with nothing after it ends the loop without adding a token.
                if (sr.Peek() < 0) break;

                // '<' has been consumed
                value = sr.Peek();
                // A '/' straight after '<' marks a close tag; it is consumed so it is not read as
                // part of the name.
                if (value == '/')
                {
                    sr.Read();
                    data.dataType = clsData.dataTypeEnum.CloseTag;
                } else data.dataType = clsData.dataTypeEnum.OpenTag;
                // Reset so the name loop below runs at least once.
                value = 0;

                // The tag name ends at '>', a space or '/'; the stop character itself is not
                // stored.
                while (value != '>' && value != ' ' && value != '/') {
                    if (sr.Peek() < 0)
                    {
                        data.partialOnly = true;
                        fileData.Add(data);
                        return numberOfTags;
                    }
                    value = sr.Read();
                    if (value != '>' && value != ' ' && value != '/') data.data += Convert.ToChar(value).ToString();
                }

                // Name ended by '/', as in <br/>: skip to '>', counting any characters in between.
                if (value == '/') {
                    while (value != '>')
                    {
                        if (sr.Peek() < 0)
                        {
                            data.partialOnly = true;
                            fileData.Add(data);
                            return numberOfTags;
                        }
                        value = sr.Read();
                        if (value != '>') numberOfTags++;
                    }
                    closeTag = data.data;
                    fileData.Add(data);
                    if (data.dataType == clsData.dataTypeEnum.OpenTag)
                    {
                        // add close tag too
                        data = new clsData();
                        data.dataType = clsData.dataTypeEnum.CloseTag;
                        data.data = closeTag;
                        fileData.Add(data);
                    } else numberOfTags++;
                    data = new clsData();
                } else {
                    // closeTag keeps the name so that a later "/>" after attributes can add a
                    // matching CloseTag.
                    closeTag = data.data;
                    fileData.Add(data);
                    data = new clsData();
                }

                // After a space, everything up to '>' or "/>" becomes one Attribute token, so <a
                // href="x"> gives OpenTag a, then Attribute href="x".
                if (value == ' ')
                {
                    data.dataType = clsData.dataTypeEnum.Attribute;
                    while (value != '>' && (value != '/' || sr.Peek() != '>'))
                    {
                        if (sr.Peek() < 0)
                        {
                            data.partialOnly = true;
                            if (data.data != "") fileData.Add(data);
                            return numberOfTags;
                        }
                        value = sr.Read();
                        if (value != '>' && (value != '/' || sr.Peek() != '>')) data.data += Convert.ToChar(value).ToString();
                    }
                    fileData.Add(data);
                    data = new clsData();

                    // Attributes ended by "/>" mean the tag closes itself, so a CloseTag for the
                    // saved name follows.
                    if (value == '/')
                    {
                        while (value != '>')
                        {
                            if (sr.Peek() < 0) return numberOfTags;
                            value = sr.Read();
                            if (value != '>') numberOfTags++;
                        }
                        // add close tag
                        data.dataType =  clsData.dataTypeEnum.CloseTag;
                        data.data = closeTag;
                        fileData.Add(data);
                        data = new clsData();
                    }
                }
            }

            return numberOfTags;
        }

        /// <summary>
        /// Loads prefix-1.html, prefix-2.html and so on, stopping at the first missing number, so a
        /// gap hides all later files. The file numbered k lands at list index k-1.
        /// </summary>
        private void readFiles(List<string> allFileData)
        {
            int number = 1;
            while (true)
            {
                string filename = getFilename(number), fileData;
                StreamReader fileReader;
                if (!File.Exists(filename)) break;
                fileReader = new System.IO.StreamReader(filename);
                fileData = fileReader.ReadToEnd();
                fileReader.Close();
                number++;
                allFileData.Add(fileData);
            }
        }

        /// <summary>
        /// Recursively extends a copy of the prefix with each unused value from start to finish,
        /// and adds the prefix to permutationList once it holds all values. For 0..2 this adds 0 1
        /// 2, 0 2 1, 1 0 2, 1 2 0, 2 0 1, 2 1 0, so n files produce n! orderings. With finish below
        /// start, the empty prefix is added once.
        /// </summary>
        private void makePermutationsList(clsPermutation cPermutation, int start, int finish)
        {
            int numberElements = finish - start + 1;
            if (cPermutation.permutation.Count < numberElements)
            {
                for (int i = start; i <= finish; i++)
                {
                    if (!cPermutation.permutation.Contains(i))
                    {
                        clsPermutation cP = new clsPermutation();
                        foreach (int a in cPermutation.permutation)
                        {
                            cP.permutation.Add(a);
                        }
                        cP.permutation.Add(i);
                        makePermutationsList(cP, start, finish);
                    }
                }
            }
            else {
                permutationList.Add(cPermutation);
            }
        }

        /// <summary>
        /// Counts nesting errors with a stack of open tag names. A CloseTag with no open tag, or
        /// not matching the innermost one, counts one and does not pop; every tag still open at the
        /// end counts one more. Content and Attribute tokens are ignored. For
        /// &lt;a&gt;&lt;b&gt;&lt;/a&gt;, the &lt;/a&gt; mismatches b (1) and a and b stay open (2),
        /// giving 3. An empty list returns -1.
        /// </summary>
        private int checkData(List<clsData> cDataList)
        {
            if (cDataList.Count < 1) return -1;
            List<string> closingTags = new List<string>();
            int errorCount = 0;

            foreach (clsData cData in cDataList)
            {
                if (cData.dataType == clsData.dataTypeEnum.OpenTag)
                {
                    closingTags.Add(cData.data);
                }

                if (cData.dataType == clsData.dataTypeEnum.CloseTag)
                {
                    if (closingTags.Count < 1)
                    {
                        errorCount++;
                    } else 
                    {
                        string expectedTag = closingTags[closingTags.Count - 1];
                        if (cData.data != expectedTag)
                        {
                            errorCount++;
                        }
                        else
                        {
                            closingTags.RemoveAt(closingTags.Count - 1);
                        }
                    }
                }
            }

            errorCount += closingTags.Count;

            return errorCount;
        }

        /// <summary>
        /// Tries every ordering and shows the lowest score; the strict less-than keeps the first of
        /// equal scores, which is the earliest in makePermutationsList's order.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            List<string> allFileData = new List<string>();

            readFiles(allFileData);

            permutationList.Clear();
            makePermutationsList(new clsPermutation(), 0, allFileData.Count-1);
            int bestValue = int.MaxValue;
            string bestPermutation = "";

            foreach (clsPermutation cPermutation in permutationList)
            {
                string inputData = "";
                // Texts are joined with nothing in between, so a tag split across two files is
                // rebuilt when those files are adjacent.
                foreach (int permNumber in cPermutation.permutation) inputData += allFileData[permNumber];

                StringReader sr = new StringReader(inputData);
                List<clsData> allData = new List<clsData>();
                int numberOfTags = convertToClsData(sr, allData);
                int errorCount = checkData(allData);

                // Each nesting error outweighs ten counted characters; for example a count of 3
                // with 1 error scores 13.
                int value = numberOfTags + errorCount * 10;
                if (value < bestValue)
                {
                    bestValue = value;
                    bestPermutation = "";
                    foreach (int permNumber in cPermutation.permutation) bestPermutation += permNumber.ToString() + " ";
                    bestPermutation = bestPermutation.TrimEnd();
                }
            }

            // Indices shown are zero-based, so 0 means prefix-1.html. With no files, the single
            // empty ordering scores 0 plus -1 times 10, and the box shows only " (error count
            // -10)".
            tbBestPermutation.Text = bestPermutation + " (error count " + bestValue.ToString() + ")";
        }
    }
}
