/*
 * Holds one league school as plain data: its ApiId, name, address, phone, website, logo address,
 * first colour, district and league. It also carries the IsFavorited flag and implements
 * IFavoritable.
 */
namespace VALDATRO.Mobile.Common.Features.Schools
{
    /// <summary>
    /// A school of the league, with its contact details and colour.
    /// </summary>
    public class SchoolDto : IFavoritable
    {
        public int ApiId { get; set; }
        public string Name { get; set; }
        public string Address1 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Phone { get; set; }
        public string Website { get; set; }
        public string LogoUrl { get; set; }
        public string Color1 { get; set; }
        public string District { get; set; }
        public string League { get; set; }
        public bool IsFavorited { get; set; }
    }
}
