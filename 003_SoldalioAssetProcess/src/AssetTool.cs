/*
 * Holds one asset tool's settings: its name, its executable and debug paths, extra command-line
 * text, and batching modes for local and distributed runs. The platform handler finds a tool by
 * Name. It starts DebugPath or Path joined to its root, and appends the matching extra command
 * line. When platforms are combined, a tool with the same name has its unset fields filled from
 * the other tool.
 */
namespace Soldalio.AssetProcess
{
    using System;

    /// <summary>
    /// This class represents the thing which processes data.  All command line
    /// parsing, including variable replacements, occur elsewhere.
    /// </summary>
    internal class AssetTool
    {
        /// <summary>
        /// Invalid stands for "not set". RunsDistributed checks for it, and a merge fills only
        /// values that are still Invalid.
        /// </summary>
        public enum BatchType : int { Directory, Batch, Single, None, Invalid };

        private string name;
        private string path;
        private string debugPath;

        private string additionalCommandLine;
        private string distributedAdditionalCommandLine;
        private int batchSize;
        /// <summary>
        /// Both modes start as Invalid, so a tool is not distributed until DistributedBatch is
        /// assigned.
        /// </summary>
        private BatchType batch = BatchType.Invalid;
        private BatchType distributedBatch = BatchType.Invalid;

        public AssetTool(string name, string path, string debugPath)
        {
            this.name = name;
            this.path = path;
            this.debugPath = debugPath;

            // An empty debug path falls back to the normal path, so a debug run still has an
            // executable to start.
            if (String.IsNullOrEmpty(DebugPath))
                this.debugPath = this.path;
        }
        
        public override string ToString()
        {
            // Doubled braces are literal, so name "tex" and path "t.exe" give "{tex}, {t.exe}".
            return String.Format("{{{0}}}, {{{1}}}", name, path);
        }

        public string Name
        {
            get { return name; }
        }

        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        public string DebugPath
        {
            get { return debugPath; }
            set { debugPath = value; }
        }

        public BatchType Batch
        {
            get { return batch; }
            set { batch = value; }
        }

        public BatchType DistributedBatch
        {
            get { return distributedBatch; }
            set { distributedBatch = value; }
        }

        public bool RunsDistributed
        {
            get { return (DistributedBatch != BatchType.Invalid); }
        }

        public string AdditionalCommandLine
        {
            get
            {
                return additionalCommandLine;
            }
            set
            {
                // This returns null until the setter runs once; after that it is never null,
                // because null or empty input is stored as an empty string.
                additionalCommandLine = (String.IsNullOrEmpty(value)) ? String.Empty : value;
            }
        }

        public string DistributedAdditionalCommandLine
        {
            get
            {
                return distributedAdditionalCommandLine;
            }
            set
            {
                distributedAdditionalCommandLine = (String.IsNullOrEmpty(value)) ? String.Empty : value;
            }
        }

        public int BatchSize
        {
            get { return batchSize; }
            // No range check is made, and a merge overwrites this with the other tool's size.
            set { batchSize = value; }
        }
    }
}
