/*
 * Holds the options for one formatting run, plus the source and destination file pair. The option
 * fields are DataContract members, so they can be serialized; the two FileInfo fields are not.
 * Setting SourceFile builds the destination path from the prefix and suffix, so the prefix and
 * suffix must be set before the source to show up in the name.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace ParaFormatter
{
    [DataContract]
    public class FormatterSettings
    {
        #region Data members
        [DataMember]
        public bool reduceWhiteSpaces = true;
        [DataMember]
        public bool spacePararaphs = true;
        [DataMember]
        public bool indentParagraph = true;
        [DataMember]
        public char indentParagraphChar = ' ';
        [DataMember]
        public bool useTabIndent = false;
        [DataMember]
        public int indentLength = 4;
        [DataMember]
        public bool windowsEndOfLine = true;
        [DataMember]
        public string endOfSentenceChars = ".?!";
        [DataMember]
        public string dialogStartChars = "'\"-";
        [DataMember]
        public bool keepDialogsTogether = true;
        [DataMember]
        public bool splitConsecutiveDialogs = true;
        [DataMember]
        public string destinationFilenamePrefix = "~";
        [DataMember]
        public string destinationFilenameSuffix = "";
        [DataMember]
        public bool stripExtendedAscii = true;

        /// <summary>
        /// These are not data members, so they are left out of the serialized settings. Both stay
        /// null until SourceFile or DestinationFile is assigned.
        /// </summary>
        private FileInfo _sourceFile;
        private FileInfo _destinationFile;
        #endregion

        #region Constructors
        public FormatterSettings()
        {
        }
        #endregion

        #region Public Properties

        public FileInfo DestinationFile
        {
            get
            {
                 return _destinationFile;
            }
            set
            {
                _destinationFile = value;
            }
        }
        /// <summary>
        /// Reads and writes only the directory part of the destination. The setter keeps the
        /// current file name, so a destination must already exist, normally built by assigning
        /// SourceFile.
        /// </summary>
        public string DestinationDirectory
        {
            get
            {
                return _destinationFile.DirectoryName;
            }
            set
            {
                // For example, moving "~book.txt" to another directory gives that directory plus
                // the separator plus "~book.txt".
                _destinationFile = new FileInfo(value + Path.DirectorySeparatorChar + _destinationFile.Name);
            }
        }
        public FileInfo SourceFile
        {
            get{
                return _sourceFile;
            }
            set{ 
                _sourceFile = value; 
                // The destination name is prefix + source name without extension + suffix +
                // extension; for "book.txt" with the default "~" prefix it becomes "~book.txt"
                // beside the source, or in the destination directory already chosen.
                _destinationFile = new FileInfo(((_destinationFile != null && !_destinationFile.DirectoryName.Equals(""))? _destinationFile.DirectoryName : value.DirectoryName) + 
                    Path.DirectorySeparatorChar + destinationFilenamePrefix + Path.GetFileNameWithoutExtension(value.Name) + destinationFilenameSuffix + value.Extension);
            }
        }
        /// <summary>
        /// A new prefix or suffix only affects names built by later SourceFile assignments. The
        /// current DestinationFile is not renamed.
        /// </summary>
        public string DestinationPrefix
        {
            get{
                return destinationFilenamePrefix;
            }
            set{
                destinationFilenamePrefix = value;
            }
        }
        public string DestinationSuffix
        {
            get{
                return destinationFilenameSuffix;
            }
            set
            {
                destinationFilenameSuffix = value;
            }
        }
        #endregion
    }
}
