/*
 * Holds one part of a backed-up file: the backup, box, file number and part number that place it,
 * plus its raw bytes. A file can therefore travel as several numbered parts. Beyond getting and
 * setting these values, it has no behaviour.
 */
namespace LansaNo.TelneTo.Data
{
    public class BackupFileData
    {
        private int backupId;
        public int BackupId
        {
            get { return this.backupId; }
            set { this.backupId = value; }
        }
        private int boxId;
        public int BoxId
        {
            get { return this.boxId; }
            set { this.boxId = value; }
        }
        private int fileNumber;
        public int FileNumber
        {
            get { return this.fileNumber; }
            set { this.fileNumber = value; }
        }
        private int partNumber;
        public int PartNumber
        {
            get { return this.partNumber; }
            set { this.partNumber = value; }
        }

        private byte[] fileData;

        public byte[] FileData
        {
            get { return fileData; }
            set { fileData = value; }
        }

        public BackupFileData()
        {
            this.backupId = 0;
            this.boxId = 0;
            this.fileNumber = 0;
            this.partNumber = 0;
            // FileData starts as null, not as an empty array, until a caller assigns bytes.
            this.fileData = null;
        }


    }
}
