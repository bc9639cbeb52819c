/*
 * Holds a street address with map coordinates as eight plain string properties, each reading and
 * writing its own private field without checks, so null, empty or malformed values are kept
 * exactly as given.
 */
namespace Obsalin
{
    public class OlxShowroomAddress
    {
        private string _pincode;

        private string _addressLine1;

        private string _addressLine2;

        private string _locality;

        private string _city;

        private string _state;

        /// <summary>
        /// Coordinates are stored as text, so any distance or map calculation must parse them first
        /// and handle values that fail to parse.
        /// </summary>
        private string _latitude;

        private string _longitude;

        /// <summary>
        /// Only this property name is capitalised; the others start lowercase.
        /// </summary>
        public string Pincode
        {
            get => _pincode;
            set => _pincode = value;
        }

        public string addressLine1
        {
            get => _addressLine1;
            set => _addressLine1 = value;
        }

        public string addressLine2
        {
            get => _addressLine2;
            set => _addressLine2 = value;
        }

        public string locality
        {
            get => _locality;
            set => _locality = value;
        }

        public string city
        {
            get => _city;
            set => _city = value;
        }

        public string state
        {
            get => _state;
            set => _state = value;
        }

        public string latitude
        {
            get => _latitude;
            set => _latitude = value;
        }

        public string longitude
        {
            get => _longitude;
            set => _longitude = value;
        }
    }
}
