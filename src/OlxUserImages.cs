/*
 * Describes one image with an external id, a height, a numeric id and a url, each property passing
 * straight to its private field.
 */
namespace Obsalin
{
    public class OlxUserImages
    {
        private string _externalId;

        private int _height;

        /// <summary>
        /// This id is a long, wider than the int id on the user record.
        /// </summary>
        private long _id;

        private string _url;

        public string external_id
        {
            get => _externalId;
            set => _externalId = value;
        }

        public int height
        {
            get => _height;
            set => _height = value;
        }

        public long id
        {
            get => _id;
            set => _id = value;
        }

        public string url
        {
            get => _url;
            set => _url = value;
        }
    }
}
