// Stand-in for XLabs (XLabs.Forms, XLabs.Platform): the Forms application activity that
// MainActivity extends and the resource ids that the app's designer assigns. Called members only.
namespace XLabs.Forms
{
	public class XFormsApplicationDroid : Xamarin.Forms.Platform.Android.FormsApplicationActivity { }

	/// <summary>
	/// XLabs.Forms' resource ids; the app's designer gives them its values at start.
	/// </summary>
	public class Resource
	{
		public class Color
		{
			public static int calendar_active_month_bg;
			public static int calendar_bg;
			public static int calendar_divider;
			public static int calendar_highlighted_day_bg;
			public static int calendar_inactive_month_bg;
			public static int calendar_selected_day_bg;
			public static int calendar_selected_range_bg;
			public static int calendar_text_active;
			public static int calendar_text_inactive;
			public static int calendar_text_selected;
			public static int calendar_text_selector;
			public static int calendar_text_unselectable;
		}

		public class Dimension
		{
			public static int calendar_day_headers_paddingbottom;
			public static int calendar_month_title_bottommargin;
			public static int calendar_month_topmargin;
			public static int calendar_text_medium;
			public static int calendar_text_small;
		}

		public class Drawable
		{
			public static int ad16;
			public static int calendar_bg_selector;
		}

		public class Id
		{
			public static int calendar_grid;
			public static int calendar_view;
			public static int left_arrow;
			public static int right_arrow;
			public static int title;
		}

		public class Layout
		{
			public static int calendar_pager_layout;
			public static int calendar_picker;
			public static int dialog;
			public static int month;
			public static int week;
		}

		public class String
		{
			public static int ApplicationName;
			public static int Hello;
			public static int day_name_format;
			public static int full_date_format;
			public static int invalid_date;
			public static int library_name;
			public static int month_name_format;
		}

		public class Style
		{
			public static int CalendarCell;
			public static int CalendarCell_CalendarDate;
			public static int CalendarCell_DayHeader;
			public static int CalendarTitle;
		}
	}
}

namespace XLabs.Platform
{
	/// <summary>
	/// XLabs.Platform's resource ids; the app's designer gives them its values at start.
	/// </summary>
	public class Resource
	{
		public class String
		{
			public static int ApplicationName;
			public static int Hello;
		}
	}
}
