namespace ArchiveSerialization
{
    using System.IO;

    /// <summary>
    /// An archive over a stream, opened either for loading or for storing.
    /// </summary>
    public class Archive
    {
        protected readonly Stream stream;
        private readonly ArchiveOp op;

        public Archive(Stream stream, ArchiveOp op)
        {
            this.stream = stream;
            this.op = op;
        }

        public bool IsStoring()
        {
            return op == ArchiveOp.store;
        }
    }
}
