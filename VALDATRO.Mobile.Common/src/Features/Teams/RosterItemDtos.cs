/*
 * Models one roster entry, coach or player, together with the free-form key/value fields attached
 * to it. NumberDisplay takes the entry's number from the first field whose key mentions "number",
 * NumberInt parses that text, and PickerDisplay builds a one-line label.
 */
namespace VALDATRO.Mobile.Common.Features.Teams
{
	using System.Collections.Generic;
    using System.Linq;

    public class RosterItemDto
    {
		#region Auto

        public int ApiPersonId { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
        public RosterItemType RosterItemType { get; set; }
		public string CoachType { get; set; }
        public bool IsCaptain { get; set; }
        public bool IsAlternate { get; set; }
        public string ColorDisplay { get; set; }

		#endregion

        private List<RosterItemFieldDto> playerFields = new List<RosterItemFieldDto>();
        private string numberDisplay = string.Empty;
        private int numberInt = -1;

		public List<RosterItemFieldDto> PlayerFields 
		{
			get { return playerFields; }
			// Null becomes an empty list, so the Any and First scans in NumberDisplay always have
			// a list to search.
			set { playerFields = value ?? new List<RosterItemFieldDto>(); }
		}

		private bool numberChecked = false;

        public string NumberDisplay
        {
            get
            {
                if (!numberChecked)
                {
                    // The key match ignores case and needs a non-empty value, so a field "Jersey
                    // Number" with value "12" qualifies. Once a number is found it is cached, and
                    // later changes to PlayerFields are not seen. Until a number is found, every
                    // read scans again and returns empty.
                    if (PlayerFields.Any(x => x.Key.ToLower().Contains("number") && !string.IsNullOrEmpty(x.Value)))
                    {
                        numberDisplay = PlayerFields.First(x => x.Key.ToLower().Contains("number") && !string.IsNullOrEmpty(x.Value)).Value;
                        numberChecked = true;
                    }
                }
                return numberDisplay;
            }
        }

        public int NumberInt
        {
            // TryParse overwrites numberInt on each read and leaves 0 when the text is empty or
            // not an integer, so "12" gives 12 and "12A" gives 0.
            get { int.TryParse(NumberDisplay, out numberInt); return numberInt; }
        }

        public string PickerDisplay
        {
            get
            {
                // Coach entries get the C prefix and every other RosterItemType gets P, giving a
                // label such as "P - LastName, FirstName".
                var itemType = this.RosterItemType == RosterItemType.Coach ? "C" : "P";

                return string.Format("{0} - {1}, {2}", itemType, this.LastName, this.FirstName);
            }
        }
	}

	public class RosterItemFieldDto
	{
		#region Auto

		private string key = string.Empty;
		private string value = string.Empty;
        public bool IsLastRow { get; set; }

		public string Key
		{
			get { return key; }
			// Null becomes empty, so Key.ToLower() in NumberDisplay never meets a null key.
			set { key = value ?? string.Empty; }
		}

		public string Value
		{
			get { return value; }
			set { this.value = value ?? string.Empty; }
		}
		#endregion
	}
}
