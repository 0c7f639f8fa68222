/*
 * Supplies the fixed list of month choices for a picker or filter, each entry pairing a month
 * number with its English name.
 */
namespace VALDATRO.Mobile.Common.Calendar
{
	using System.Collections.Generic;
	using VALDATRO.Mobile.Common.Features.Sports;

	public class MonthViewModel
	{
		public int Number { get; set; }
		public string Name { get; set; }

		public static List<MonthViewModel> GetViewModels(bool includeAll)
		{
			var months = new List<MonthViewModel>();
			months.Add(new MonthViewModel() { Number = 1, Name = "January" });
			months.Add(new MonthViewModel() { Number = 2, Name = "February" });
			months.Add(new MonthViewModel() { Number = 3, Name = "March" });
			months.Add(new MonthViewModel() { Number = 4, Name = "April" });
			months.Add(new MonthViewModel() { Number = 5, Name = "May" });
			months.Add(new MonthViewModel() { Number = 6, Name = "June" });
			months.Add(new MonthViewModel() { Number = 7, Name = "July" });
			months.Add(new MonthViewModel() { Number = 8, Name = "August" });
			months.Add(new MonthViewModel() { Number = 9, Name = "September" });
			months.Add(new MonthViewModel() { Number = 10, Name = "October" });
			months.Add(new MonthViewModel() { Number = 11, Name = "November" });
			months.Add(new MonthViewModel() { Number = 12, Name = "December" });

			// With includeAll the list has 13 entries and each month's index equals its Number;
			// without it there are 12 and the index is Number - 1. Number 0 lies outside the 1 to
			// 12 range, so callers can tell the extra entry apart.
			if (includeAll)
				months.Insert(0, new MonthViewModel() { Number = 0, Name = "All" });
			
			return months;
		}
	}
}
