/*
 * Holds one card's ID and its raw image bytes, as Thumb6DBTable.GetData fills them through CardId
 * and ImageData. A new instance starts with ID 0 and no bytes.
 */
namespace LansaNo.TelneTo.Data
{
    public class NameCardImageData
    {
        private int cardId;

        private byte[] imageData;

        public int CardId
        {
            get { return cardId; }
            set { cardId = value; }
        }
        public byte[] ImageData
        {
            get { return imageData; }
            set { imageData = value; }
        }

        public NameCardImageData()
        {
            cardId = 0;
            imageData = null;
        }
    }

}
