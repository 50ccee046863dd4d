/*
 * Defines the shared types for asset processing: a struct that pairs one input file with its
 * output files, a wall-clock timer, a holder for per-task settings, and the interface a processing
 * tool exposes for reporting, file listing, copying, running external tools and progress.
 * AssetProcessFile copies its output array when built, but the FileInfo objects inside are shared
 * with the caller. FunctionTimer gives a meaningful result only after Start and then End.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

using Soldalio.Tools;

namespace Soldalio.AssetProcess
{
    /// <summary>
    /// As a struct, a copy shares the same Input object and Output array with the original.
    /// </summary>
    public struct AssetProcessFile
    {
        public FileInfo Input;
        public FileInfo[] Output;

        public AssetProcessFile(FileInfo input, FileInfo[] output)
        {
            this.Input = input;
            // The shallow Clone keeps later changes to the caller's array out of this struct; a
            // null output throws here.
            this.Output = (FileInfo[])output.Clone();
        }

        public void RefreshInputFile()
        {
            this.Input.Refresh();
        }

        public void RefreshOutputFiles()
        {
            foreach (FileInfo fi in this.Output)
            {
                // Refresh re-reads the file from disk so that Exists and Attributes are current
                // rather than cached.
                fi.Refresh();
                // Missing outputs are skipped, and existing ones lose the read-only flag so they
                // can be overwritten.
                if (fi.Exists)
                {
                    // Remove read-only attribute.
                    fi.Attributes &= ~FileAttributes.ReadOnly;
                }
            }
        }

        public override string ToString()
        {
            // Doubled braces are literal braces, so an input named "a.png" prints as "{a.png}".
            return string.Format("{{{0}}}", this.Input.Name);
        }
    }

    public class FunctionTimer
    {
        DateTime start;
        DateTime end;

        public override string ToString()
        {
            // Before any Start or End call, both fields hold the default DateTime, so this prints
            // a zero span; calling Start without End gives a negative span.
            return (this.end - this.start).ToString();
        }

        public void Start()
        {
            // DateTime.Now reads the local clock, so a clock change during timing skews the
            // result.
            this.start = DateTime.Now;
        }

        public void End()
        {
            this.end = DateTime.Now;
        }

        public double MS
        {
            get { return (this.end - this.start).TotalMilliseconds; }
        }
    }

    public class DoAssetProcessTaskData
    {
        public IAssetProcess assetProcessTool;
        public string platform;
        public List<string> platformLists;
        bool useDebugTools;

        public DoAssetProcessTaskData(IAssetProcess assetProcessTool, string platform,
            List<string> platform_lists, bool use_debug)
        {
            this.assetProcessTool = assetProcessTool;
            this.platform = platform;
            // Stores the caller's list reference, so later changes to that list show up here.
            this.platformLists = platform_lists;
            this.useDebugTools = use_debug;
        }
    }

    /// <summary>
    /// Contract a processing tool implements; the overloads differ only in optional exclusion
    /// patterns, rooted paths and output indexes.
    /// </summary>
    public interface IAssetProcess
    {
        #region Progress Reporting

        void ReportStatus(object sender, int status);
        void ReportText(object sender, string format, params object[] message);
        void ReportError(object sender, string format, params object[] message);
        void ReportDebug(object sender, string format, params object[] message);

        #endregion

        #region File Manipulation

        AssetProcessFile[] GetFileList(string platform, bool new_only, string pattern, bool recurse);
        AssetProcessFile[] GetFileList(string platform, bool new_only, string pattern, bool isRooted, bool recurse);
        AssetProcessFile[] GetFileList(string platform, bool new_only, string pattern, string exclusionPattern, bool recurse);
        AssetProcessFile[] GetFileList(string platform, bool new_only, string pattern, string exclusionPattern, bool isRooted, bool recurse);

        string GetRootDirectory(string platform);

        void ForceRefreshDirectory(string platform, string directory);

        bool CopyFile(AssetProcessFile file, bool onlyNewer);
        bool CopyFile(AssetProcessFile file, bool onlyNewer, int idx);

        int CopyFiles(AssetProcessFile[] files, bool onlyNewer);
        int CopyFiles(AssetProcessFile[] files, bool onlyNewer, int idx);

        bool ExecuteTool(string platform, string toolName, bool useDebug,
                                    ProcessStartInfo startInfo, AssetProcessFile[] killFiles,
                                    string commandLine);

        int DeleteUnusedPlatformFiles(string platform);

        bool AreDependentsOutOfDate(AssetProcessFile[] dependents, AssetProcessFile[] dependencies);

        void ExecuteQueuedExecuteToolsBlock();
        void RefreshFileOutputsList(AssetProcessFile[] files);

        LanguageInfo[] GetTextLanguages(string platform);
        LanguageInfo[] GetSpeechLanguages(string platform);

        bool WriteXMLBatchFile(string filename, AssetProcessFile[] files, int outputIdx);

        #endregion

        #region GUI Accessors / Events

        void SetProgress(float progress);
        float GetProgress();

        #endregion
    }
}
