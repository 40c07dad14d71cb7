/*
 * Reflows a plain text file into paragraphs on a background task. Characters are streamed from the
 * source, runs of spaces and tabs are collapsed, and wrapped lines are joined. A paragraph closes
 * at a line ending in a sentence terminator, or where two dialog delimiters meet. Each paragraph
 * is written with its indent and leading line breaks. FormatParagraphs opens the files and starts
 * Format, which reports progress, completion, termination and errors through the static handlers
 * on the synchronizing object. Terminate stops the loop; Reset prepares another run.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Resources;
using System.Linq;

namespace ParaFormatter
{
    public  class ParagraphFormatter
    {
        public delegate void ProgressHandler(int progress,int index);
        public delegate void ErrorHandler(string error, int index);
        public delegate void CompletedHandler(int index);
        public delegate void TerminatedHandler(int index);

        #region Delegate variables

        /// <summary>
        /// These are static, so the synchronizing object and all four handlers are shared by every
        /// instance, and each constructor call replaces them for formatters already created.
        /// </summary>
        private static ISynchronizeInvoke _synch;
        public static ProgressHandler h_progress;
        public static CompletedHandler h_completed;
        public static TerminatedHandler h_terminated;
        public static ErrorHandler h_error;

        #endregion

        #region Private variables
        /// <summary>
        /// Each row is delimiter, space, delimiter, built from dialogStartChars. Format splits a
        /// paragraph when the buffer ends with one of these three-character rows.
        /// </summary>
        char[,] forceSequenceArray = new char[0, 0];
        char[] endOfSentenceArray = new char[0];
        FormatterSettings _settings = new FormatterSettings();
        bool _shouldStop;
        int _progress=0;
        int _index = -1;
        BufferedTextFileReader br;
        BufferedTextFileWriter bw;
        /// <summary>
        /// Holds the characters of the paragraph being assembled; it is written out and cleared
        /// each time a paragraph closes.
        /// </summary>
        ArrayList buffer;
        /// <summary>
        /// Holds the indent characters placed in front of each paragraph; the array is empty when
        /// indentParagraph is off.
        /// </summary>
        char[] indentParaTokenArray = null;
        char[] dialogDelimiterArray = null;
        #endregion

        #region Constructors
        /// <summary>
        /// The chained constructor has already set the source; assigning it again derives the same
        /// destination from the default prefix and suffix.
        /// </summary>
        public ParagraphFormatter(ISynchronizeInvoke syn, ProgressHandler callbackProgress, CompletedHandler callbackCompleted, TerminatedHandler callbackTerminated, ErrorHandler callbackError,  int index, string inFilepath)
            : this(syn, callbackProgress, callbackCompleted, callbackTerminated, callbackError, index, inFilepath,  new FormatterSettings())
        {
            _settings.SourceFile = new FileInfo(inFilepath);
        }

        /// <summary>
        /// Settings is assigned before SourceFile so the destination name uses these settings'
        /// prefix, suffix and any destination directory they already hold.
        /// </summary>
        public ParagraphFormatter(ISynchronizeInvoke syn, ProgressHandler callbackProgress, CompletedHandler callbackCompleted, TerminatedHandler callbackTerminated, ErrorHandler callbackError,  int index, string inFilepath, FormatterSettings fs)
        {
            _synch = syn;
            h_progress = callbackProgress;
            h_completed = callbackCompleted;
            h_terminated = callbackTerminated;
            h_error = callbackError;
            _index = index;
            Settings = fs;
            SourceFile = new FileInfo(inFilepath);
        }

        /// <summary>
        /// Only drops references to the settings, reader, writer and buffer; it does not call
        /// Complete on the writer.
        /// </summary>
        ~ParagraphFormatter()
        {
            _settings = null;
            br = null;
            bw = null;
            buffer = null;
        }
        #endregion

        #region Init functions
        private void InitialiseBuffers()
        {
            // Both streams use a 2048 buffer size; Create on the destination replaces an existing
            // file.
            br = new BufferedTextFileReader(_settings.SourceFile.FullName, FileMode.Open, FileShare.Read, 2048);
            bw = new BufferedTextFileWriter(_settings.DestinationFile.FullName, FileMode.Create, FileShare.Write, 2048);
            buffer = new ArrayList();
        }

        /// <summary>
        /// The Settings setter has already set _settings to fs, so the indent is built from fs.
        /// With tabs the indent is a single tab, otherwise indentLength copies of
        /// indentParagraphChar, four spaces by default.
        /// </summary>
        private void InitialiseSettings(FormatterSettings fs)
        {
            ArrayList indentedParaToken = new ArrayList();
            if (fs.indentParagraph)
            {
                for (int i = 0; i < (_settings.useTabIndent ? 1 : _settings.indentLength); i++)
                {
                    indentedParaToken.Add(_settings.useTabIndent ? '\t' : _settings.indentParagraphChar);
                }
            }
            indentParaTokenArray = (char[])indentedParaToken.ToArray(typeof(char));
            _settings = fs;
            // Assigning dialogDelimiters also rebuilds forceSequenceArray.
            dialogDelimiters = fs.dialogStartChars;
            endOfSentence = fs.endOfSentenceChars;    
        }
        #endregion

        #region Core formatting function

        /// <summary>
        /// The main paragraph formatter function. This function reads a buffer at a time from the 
        /// source of text (usually a file). Then based on whitespacing rules (starts, continues, ends)
        /// uses flags in its algorithm to insert tokens like newline, indent where necessary.
        /// UI updates are passed through the synchronizing object.
        /// </summary>
        public void FormatParagraphs()
        {
            // The guard is checked before the source and destination files are opened.
            if (_settings.SourceFile.FullName.Equals(DestinationFile.FullName))
            {
                _synch.Invoke(h_error, new object[] { "Source and destination files cannot be the same: " + _settings.SourceFile.Name, _index });
                return;
            }
            // Buffers are opened before the stop check, so a formatter stopped beforehand still
            // opens both files; those Reset opened are used as they are.
            try
            {
                if (bw == null) InitialiseBuffers();
            }
            catch (Exception e)
            {
                _synch.Invoke(h_error, new object[] { e.Message, _index });
                return;
            }
            // A failure while formatting is reported as an error.
            if(!_shouldStop)
            Task.Factory.StartNew(()=>Format()).ContinueWith(t => _synch.Invoke(h_error, new object[] { t.Exception.InnerException.Message, _index }), TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Runs on the task started by FormatParagraphs. lastCharIsWhiteSpace stops two spaces in a
        /// row, and startOfBuffer drops whitespace at a paragraph start. prevDialog records whether
        /// the last closed paragraph began with dialog, and firstProcessedParagraph suppresses
        /// breaks before the first paragraph. endOfText marks the final line break added at the end
        /// of the text.
        /// </summary>
        private void Format()
        {
            bool lastCharIsWhiteSpace = false;
            bool startOfBuffer = true;
            bool prevDialog = false;
            bool firstProcessedParagraph = true;
            bool endOfText = false;

            long sourceLength = br.Length();
            long bufferProcessedCounter = 0;

            char c;
            decimal lengthInterval = 0;

            // Progress is reported at each tenth of the source length. For example, a length of
            // 1000 gives 100, so at the 300th character progress is 30. Lengths under 10 give 0,
            // and then no progress is reported.
            lengthInterval = Convert.ToInt32(sourceLength / 10);

            
            //now read the full stream of text and add to our text buffer
            while (((c = (char)br.Next()) > 0 || !endOfText) && !_shouldStop)
            {
                // The end of the text closes the last paragraph as a line break after a sentence
                // would.
                if (c == 0)
                {
                    endOfText = true;
                    c = '\n';
                }
                // The counter advances before the strip test, so stripped characters count toward
                // progress, but an update due on a stripped character is skipped.
                bufferProcessedCounter++;
                // When stripExtendedAscii is set, characters above 176 are dropped before any
                // other handling.
                if (_settings.stripExtendedAscii && c > 176)
                {
                    continue;
                }

                #region Update formatting progress based on chars read at below 10% intervals

                if (lengthInterval > 0 && bufferProcessedCounter % lengthInterval == 0)
                {
                    _progress = (int)((bufferProcessedCounter / lengthInterval) * 10);
                    _progress = _progress > 100 ? 100 : _progress;
                    UpdateProgress(_progress);
                }

                #endregion

                // Spaces and tabs are both written as ' '. With reduceWhiteSpaces off, every one
                // is kept, even at the start of a paragraph.
                if (isWhiteSpace(c))
                {
                    if ((!lastCharIsWhiteSpace && !startOfBuffer) || !_settings.reduceWhiteSpaces)
                    {
                        buffer.Add(' ');
                        lastCharIsWhiteSpace = true;
                    }
                }
                else if (c == '\r')
                {
                    // Carriage returns are ignored and line ends act only on '\n', so "\r\n" and
                    // "\n" input are treated alike.
                    continue;
                }
                else if (c == '\n')
                {
                    int lastCharInBuffer = buffer.Count - 1;
                    // An empty buffer at a line break is skipped, so a blank line does not by
                    // itself end a paragraph.
                    if (lastCharInBuffer < 0) continue;

                    // Walks back past trailing spaces to the last non-space character, leaving
                    // lastCharInBuffer one before it. For example, with buffer "Hi. " index 3 is a
                    // space and index 2 is '.', so lastNonSpaceChar is '.' and lastCharInBuffer is
                    // 1.
                    char lastNonSpaceChar;
                    do
                    {
                        lastNonSpaceChar = Convert.ToChar(buffer[lastCharInBuffer--]);
                    }
                    while (lastCharInBuffer >= 0 && isWhiteSpace(lastNonSpaceChar));

                    // A line ending in a sentence terminator, or the end of the text, closes the
                    // paragraph; any other line is joined to the next with a single space.
                    if (isEndOfSentence(lastNonSpaceChar) || endOfText)
                    {
                        // thisParaHasDialog takes the previous paragraph's flag, then prevDialog
                        // is recomputed for the paragraph now closing, so the break test compares
                        // the two neighbours.
                        bool thisParaHasDialog = prevDialog;
                        prevDialog = false;

                        
                        //look at first word of this new paragraph to see if it is a start of dialog (e.g. Mary said, "Hey!")
                        char firstChar;
                        // The first non-space character decides whether this paragraph starts with
                        // dialog; the search stops at that character.
                        for (int firstCharInBuffer = 0; firstCharInBuffer < buffer.Count; firstCharInBuffer++)
                        {
                            firstChar = Convert.ToChar(buffer[firstCharInBuffer]);
                            if(isWhiteSpace(firstChar))continue;

                            if(isDialogStart(firstChar))
                            {
                                prevDialog = true;
                            }
                            break;
                        }

                        // Continuing the example, RemoveRange(3, 1) drops the single trailing
                        // space and keeps the text through the '.'.
                        if (_settings.reduceWhiteSpaces)
                        {
                            //eat up the trailing white space, because new character that is not white space will come to take its place
                            buffer.RemoveRange(lastCharInBuffer + 2, buffer.Count - lastCharInBuffer - 2);
                        }
                        if (_settings.indentParagraph)
                        {
                            for (lastCharInBuffer = 0; lastCharInBuffer < indentParaTokenArray.Length; lastCharInBuffer++)
                            {
                                // Repeated inserts at index 0 keep the right indent because every
                                // indent character is the same.
                                buffer.Insert(0, indentParaTokenArray[lastCharInBuffer]);
                            }
                        }

                        if (!firstProcessedParagraph)
                        {
                            // Breaks go in front of a paragraph, not after it, so the first
                            // paragraph gets none and the last gets no trailing break. Inserting
                            // '\n' and then '\r' at index 0 yields "\r\n".
                            buffer.Insert(0, '\n');
                            if (_settings.windowsEndOfLine)
                            {
                                buffer.Insert(0, '\r');
                            }
                        }

                        // This second break leaves a blank line between the two paragraphs when
                        // isInsertBreakBetweenParagraphs allows it.
                        if (isInsertBreakBetweenParagraphs(thisParaHasDialog, prevDialog) && !firstProcessedParagraph)
                        {
                            buffer.Insert(0, '\n');
                            if (_settings.windowsEndOfLine)
                            {
                                buffer.Insert(0, '\r');
                            }
                        }

                        if (firstProcessedParagraph)
                        {
                            firstProcessedParagraph = false;
                        }

                        startOfBuffer = true;//reset assuming white space can always start a paragraph
                        for (lastCharInBuffer = 0; lastCharInBuffer < buffer.Count; lastCharInBuffer++)//dump all the characters from this paragraph to file
                        {
                            // Convert.ToByte throws OverflowException for characters above 255.
                            // That faults the task, and the continuation in FormatParagraphs
                            // reports it as an error.
                            bw.Write(Convert.ToByte( buffer[lastCharInBuffer]));
                        }
                        bw.Flush();
                        buffer.Clear();
                    }
                    else if (!lastCharIsWhiteSpace)
                    {
                        // A line that does not end a sentence is joined to the next one by a
                        // single space, unless a space was just added.
                        buffer.Add(' ');
                        lastCharIsWhiteSpace = true;
                        startOfBuffer = false;
                    }

                }
                else
                {
                    lastCharIsWhiteSpace = false;
                    startOfBuffer = false;
                    buffer.Add(c);

                    // Splits adjacent dialogs on one line. For example, with `"Hi." "Bye."`, once
                    // the second opening quote arrives the buffer ends with quote, space, quote,
                    // and the text through the first closing quote becomes its own paragraph.
                    if (_settings.splitConsecutiveDialogs)
                    {
                        int currentCharIndexInBuffer = buffer.Count - 1;
                        for (int i = 0; i < forceSequenceArray.GetLength(0); i++)
                        {
                            // The index must be above 2, so the buffer holds at least four
                            // characters and the matched row is never the whole paragraph.
                            if (currentCharIndexInBuffer > 2 &&
                                c == forceSequenceArray[i, 2]
                                && (char)buffer[buffer.Count - 2] == forceSequenceArray[i, 1]
                                && (char)buffer[buffer.Count - 3] == forceSequenceArray[i, 0])
                            {
                                bool thisParaHasDialog = prevDialog;
                                prevDialog = false;


                                //look at first word of this new paragraph to see if it is a start of dialog (e.g. Mary said, "Hey!")
                                char firstChar;
                                // Dialog detection and the prefixes follow the line-break branch
                                // above. They run before the trailing space and opening delimiter
                                // are removed.
                                for (int firstCharInBuffer = 0; firstCharInBuffer < buffer.Count; firstCharInBuffer++)
                                {
                                    firstChar = Convert.ToChar(buffer[firstCharInBuffer]);
                                    if (isWhiteSpace(firstChar)) continue;

                                    if (isDialogStart(firstChar))
                                    {
                                        prevDialog = true;
                                    }
                                    break;
                                }

                                if (_settings.indentParagraph)
                                {
                                    for (int j = 0; j < indentParaTokenArray.Length; j++)
                                    {
                                        buffer.Insert(0, indentParaTokenArray[j]);
                                    }
                                }

                                if (!firstProcessedParagraph)
                                {
                                    buffer.Insert(0, '\n');
                                    if (_settings.windowsEndOfLine)
                                    {
                                        buffer.Insert(0, '\r');
                                    }
                                }

                                if (isInsertBreakBetweenParagraphs(thisParaHasDialog, prevDialog) && !firstProcessedParagraph)
                                {
                                    buffer.Insert(0, '\n');
                                    if (_settings.windowsEndOfLine)
                                    {
                                        buffer.Insert(0, '\r');
                                    }
                                }

                                if (firstProcessedParagraph)
                                {
                                    firstProcessedParagraph = false;
                                }

                                // Removes the last two characters of the matched row, the space
                                // and the new opening delimiter, so the closed paragraph ends with
                                // its closing delimiter.
                                for (int j = 1; j < forceSequenceArray.GetLength(1); j++)
                                {
                                    buffer.RemoveAt(buffer.Count - 1);
                                }

                                startOfBuffer = true;//reset assuming white space can always start a paragraph
                                for (currentCharIndexInBuffer = 0; currentCharIndexInBuffer < buffer.Count; currentCharIndexInBuffer++)//dump all the characters from this paragraph to file
                                {
                                    bw.Write(Convert.ToByte(buffer[currentCharIndexInBuffer]));
                                }
                                bw.Flush();
                                buffer.Clear();

                                // Starts the next paragraph with the removed characters: always
                                // the opening delimiter, and the space only when reduceWhiteSpaces
                                // is off.
                                for (int j = 1; j < forceSequenceArray.GetLength(1); j++)
                                {
                                    char ch = forceSequenceArray[i, j];
                                    if (!_settings.reduceWhiteSpaces && isWhiteSpace(ch) || !isWhiteSpace(ch))
                                    {
                                        buffer.Add(ch);
                                    }

                                }
                                // Once a row has matched, the other rows are not checked for this
                                // character.
                                break;
                            }
                        }

                    }
                }
            }


            //end of reading state engine
            if (_shouldStop)
            {
                // After a stop the remaining buffer is not written, and the run ends through
                // Terminated instead of Completed.
                Terminated();
                return;
            }

            //write the last batch in buffer
            for (int i = 0; i < buffer.Count; i++)
            {
                // Writes whatever is still buffered; the final line break added at end of text has
                // usually flushed the last paragraph already.
                bw.Write(Convert.ToByte(buffer[i]));
            }
            bw.Flush();
            Completed();
        }

        /// <summary>
        /// This function determines if there should be a break between paragraphs based on
        /// dialog and user choices of various combinations keepDialogsTogether
        /// </summary>
        /// <param name="prevDialog">Previous paragraph has dialog</param>
        /// <param name="currentDialog">Current paragraph has dialog</param>
        /// <returns>Should a break (one more \n) be inserted?</returns>
        private bool isInsertBreakBetweenParagraphs(bool prevDialog, bool currentDialog)
        {
            // If both neighbours start with dialog, a break is added only when keepDialogsTogether
            // is off. In every other case a break is added whenever spacePararaphs is on. With the
            // defaults, consecutive dialog paragraphs are separated by one line break and all
            // others by a blank line.
            bool isBreak = false;
            bool currNoDialogPrevNotDialog = !prevDialog && !currentDialog;
            bool currDialogPrevDialog = prevDialog && currentDialog;
            bool onlyOneHasDialog = !(currNoDialogPrevNotDialog) && !(currDialogPrevDialog);

            if(currNoDialogPrevNotDialog || onlyOneHasDialog)
            {
                if (_settings.spacePararaphs)
                {
                    return true;
                }
            }


            if(currDialogPrevDialog)
            {
                if (!_settings.keepDialogsTogether)
                {
                    isBreak = true;
                }
            }

            return isBreak;
        }

        string endOfSentence
        {
            get
            {
                return new string(endOfSentenceArray);
            }
            set
            {
                // Stored as an array so isEndOfSentence can compare each character against it.
                endOfSentenceArray = value.ToCharArray();
            }
        }
        
        string dialogDelimiters
        {
            get
            {
                return new string(dialogDelimiterArray);
            }
            set
            {                
                dialogDelimiterArray = value.ToCharArray();
                // Rebuilt with one row per delimiter. For example, "ab" gives the rows a, space, a
                // and b, space, b.
                forceSequenceArray = new char[dialogDelimiterArray.Length, 3];

                for (int i = 0; i < dialogDelimiterArray.Length; i++)
                {
                    forceSequenceArray[i, 0] = dialogDelimiterArray[i];
                    forceSequenceArray[i, 1] = ' ';
                    forceSequenceArray[i, 2] = dialogDelimiterArray[i];
                }
            }
        }

        #endregion

        #region Public methods and getters/setters
        /// <summary>
        /// Assigning settings rebuilds the derived arrays. Fields changed on the held object later
        /// are not reflected in them until Reset or another assignment.
        /// </summary>
        public FormatterSettings Settings { get { return _settings; } set { _settings = value; InitialiseSettings(_settings); } }

        private bool isEndOfSentence(char c)
        {
            for (int i = 0; i < endOfSentenceArray.Length; i++)
            {
                if (c == endOfSentenceArray[i]) return true;
            }
            return false;
        }

        /// <summary>
        /// Only space and tab count; '\r' and '\n' have their own branches in Format.
        /// </summary>
        private bool isWhiteSpace(char c)
        {
            return c == ' ' || c == '\t';
        }

        private bool isDialogStart(char c)
        {
            for (int i = 0; i < dialogDelimiterArray.Length; i++)
            {
                if (c == dialogDelimiterArray[i]) return true;
            }
            return false;
        }

        /// <summary>
        /// Only sets a flag. The read loop in Format exits before reading its next character and
        /// then calls Terminated.
        /// </summary>
        public void Terminate()
        {
            _shouldStop = true;
        }
        #endregion
        #region Update invoke methods
        
        private void UpdateProgress(int progress)
        {
            // Invoke runs the handler on the synchronizing object's thread and blocks the
            // formatting task until the handler returns.
            if(_synch != null)
                _synch.Invoke(h_progress, new object[] { progress, _index});
        }

        /// <summary>
        /// An error while completing the writer is reported, and the completed handler is still
        /// raised after it.
        /// </summary>
        private void Completed()
        {
            br = null;
            try
            {
                bw.Complete();
            }
            catch (Exception e)
            {
                if(_synch != null)
                _synch.Invoke(h_error, new object[] { e.Message, _index });
            }
            bw = null;
            if(_synch != null)
                _synch.Invoke(h_completed, new object[] {_index });
        }

        private void Terminated()
        {
            br = null;
            // Same sequence as Completed, except Terminate is called on the writer first and the
            // terminated handler is raised at the end.
            bw.Terminate();
            try
            {
                bw.Complete();
            }
            catch (Exception e)
            {
                if(_synch != null)
                _synch.Invoke(h_error, new object[] { e.Message , _index});
            }
            bw = null;
            if(_synch != null)
             _synch.Invoke(h_terminated, new object[] { _index});
        }
        
        #endregion


        /// <summary>
        /// Write-only; sets the index passed back in every callback.
        /// </summary>
        public int Index
        {
            set { _index= value; }
        }

         /// <summary>
         /// Clears the stop flag and progress, rebuilds the derived arrays and opens a new reader
         /// and writer for another run.
         /// </summary>
         public void Reset()
         {
             _shouldStop = false;
             _progress = 0;
             InitialiseSettings(_settings);
             InitialiseBuffers();
         }

         #region Getters and Setters

         public FileInfo DestinationFile
         {
             get { return _settings.DestinationFile; }
         }

        public string DestinationPrefix { 
             get{
                 return _settings.DestinationPrefix;
             } set{
                _settings.DestinationPrefix = value;
             }
         }
        public string DestinationSuffix
        {
            get
            {
                return _settings.DestinationSuffix;
            }
            set
            {
                _settings.DestinationSuffix = value;
            }
        }
        /// <summary>
        /// Moves the destination to another directory and keeps its file name.
        /// </summary>
        public string DestinationPath
        {
            get
            {
                return _settings.DestinationDirectory;
            }
            set
            {
                _settings.DestinationDirectory = value;
            }
        }

         public FileInfo SourceFile
         {
             get { return _settings.SourceFile; }
             // Assigning the source rebuilds the destination name from the current prefix and
             // suffix.
             set { _settings.SourceFile = value; }
         }
         #endregion
    }
}
