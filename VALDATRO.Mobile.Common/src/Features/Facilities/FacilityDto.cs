namespace VALDATRO.Mobile.Common.Features.Facilities
{
    /// <summary>
    /// A venue where games are played; IsSelected is set on the client.
    /// </summary>
    public class FacilityDto
    {
        public int ApiId { get; set; }
        public string Name { get; set; }
        public string Address1 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public bool IsSelected { get; set; }
    }
}
