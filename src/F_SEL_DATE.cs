/*
 * Shows a month calendar in a borderless dialog and returns the day the user clicks. Each
 * constructor sets the starting date and calls SetGrid, which lays out a 7x7 grid (a caption row
 * plus six week rows) and then calls ViewCalendar to fill it. ViewCalendar reads dt as the date to
 * show but leaves dt on the first day of the following month, and btn_Click builds its navigation
 * on that leftover value before calling ViewCalendar again. A mouse-up on a filled cell writes the
 * date into Result and closes with OK, unless past dates are blocked and the day is before today;
 * the close button closes with Cancel.
 */
#region -- Requirement namespaces --

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace ZENMETOR.Util
{
	/// <summary>
	/// 용도 : 달력을 출력한다.
	/// </summary>
	public partial class F_SEL_DATE : Form
	{
		#region -- Local variable declarations --

		/// <summary>
		/// Set only in grid_calen_MouseUp, as a culture short date or, if parsing fails, as the raw
		/// lb_date text.
		/// </summary>
		public string Result = "";
		/// <summary>
		/// Date to show on entry to ViewCalendar; on exit it holds the first day of the next month,
		/// which btn_Click relies on.
		/// </summary>
		private DateTime dt;
		private DateTime dt_temp;
		/// <summary>
		/// Read only in grid_calen_MouseUp; only the allowPastDays constructor changes it.
		/// </summary>
		private bool AllowPreviousDate = true;
		/// <summary>
		/// Grid cell that ViewCalendar matched to the requested day, used to restore the selection
		/// after a rejected past date.
		/// </summary>
		private int? TodayRow = null;
		private int? TodayCol = null;

		#endregion

		#region -- Constructor instance --

		public F_SEL_DATE(System.Drawing.Point p)
		{
			InitializeComponent();

			this.dt = DateTime.Now;
			this.SetGrid();


			// Manual is needed so the Location given by the caller is honoured.
			this.StartPosition = FormStartPosition.Manual;
			this.Location = p;
		}

		public F_SEL_DATE(System.Drawing.Point p, System.DateTime ddt)
		{
			InitializeComponent();

			this.dt = ddt;
			this.SetGrid();


			this.StartPosition = FormStartPosition.Manual;
			this.Location = p;
		}

		public F_SEL_DATE()
		{
			InitializeComponent();

			this.dt = DateTime.Now;
			this.SetGrid();


			this.StartPosition = FormStartPosition.CenterScreen;
		}

		public F_SEL_DATE(System.DateTime ddt)
		{
			InitializeComponent();

			this.dt = ddt;
			this.SetGrid();


			this.StartPosition = FormStartPosition.CenterScreen;
		}

		public F_SEL_DATE(System.DateTime ddt, bool allowPastDays)
		{
		    InitializeComponent();

		    this.dt = ddt;

		    SetGrid();

		    // ViewCalendar never reads this flag, so setting it after SetGrid is enough; it first
		    // matters on a click.
		    AllowPreviousDate = allowPastDays;
		    this.StartPosition = FormStartPosition.CenterScreen;
		}

		#endregion

		#region -- Method declarations --

		/// <summary>
		/// 그리드영역 설정
		/// </summary>
		private void SetGrid()
		{
			// 그리드 CELL수 설정
			this.grid_calen.Cols.Count = 7;
			this.grid_calen.Rows.Count = 7;

			// Cells get whole-number shares of the grid, and the grid is shrunk to exactly seven
			// of them so no strip is left over: at 643x512 columns are 91 and rows 73, giving a
			// 637x511 grid.
			this.grid_calen.Rows.DefaultSize = this.grid_calen.Height / 7;
			this.grid_calen.Cols.DefaultSize = this.grid_calen.Width / 7;

			this.grid_calen.Size = new Size(this.grid_calen.Cols.DefaultSize * 7, this.grid_calen.Rows.DefaultSize * 7);


			// Row 0 is the heading row that shows the column captions.
			this.Flex_FixedRow(this.grid_calen, 0);

			#region -- 달력설정 --

			// 일요일
			this.grid_calen.Cols[0].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.grid_calen.Cols[0].Caption = clsConfig.getmsg("1213");
			this.grid_calen.Cols[0].StyleNew.ForeColor = Color.Red;
			this.grid_calen.Cols[0].DataType = typeof(string);

			// 월요일
			this.grid_calen.Cols[1].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.grid_calen.Cols[1].Caption = clsConfig.getmsg("1207");
			this.grid_calen.Cols[1].DataType = typeof(string);

			// 화요일
			this.grid_calen.Cols[2].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.grid_calen.Cols[2].Caption = clsConfig.getmsg("1208");
			this.grid_calen.Cols[2].DataType = typeof(string);

			// 수요일		 
			this.grid_calen.Cols[3].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.grid_calen.Cols[3].Caption = clsConfig.getmsg("1209");
			this.grid_calen.Cols[3].DataType = typeof(string);

			// 목요일
			this.grid_calen.Cols[4].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.grid_calen.Cols[4].Caption = clsConfig.getmsg("1210");
			this.grid_calen.Cols[4].DataType = typeof(string);

			// 금요일
			this.grid_calen.Cols[5].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.grid_calen.Cols[5].Caption = clsConfig.getmsg("1211");
			this.grid_calen.Cols[5].DataType = typeof(string);

			// 토요일
			this.grid_calen.Cols[6].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.grid_calen.Cols[6].Caption = clsConfig.getmsg("1212");
			this.grid_calen.Cols[6].DataType = typeof(string);


			// Rows 1 to 6 hold the day numbers.
			for(int i = 1 ; i < this.grid_calen.Rows.Count; i++)
			{
				this.grid_calen.Rows[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightTop;
			}

			#endregion


			this.lbTitle.Text = clsConfig.getmsg("1603");

			this.ViewCalendar();

		}

		/// <summary>
		/// 그리드 Fixed row 설정
		/// </summary>
		/// <param name="FLEX"></param>
		/// <param name="sRow"></param>
		public void Flex_FixedRow(C1.Win.C1FlexGrid.C1FlexGrid FLEX, int sRow)
		{
			FLEX.Rows[sRow].StyleNew.BackColor	= Color.FromArgb(201, 226, 235);
			FLEX.Rows[sRow].StyleNew.ForeColor	= Color.FromArgb(30, 94, 140);
		}

		/// <summary>
		/// 달력 조회
		/// </summary>
		private void ViewCalendar()
		{
			DateTime TempDate = dt;
			// First day of the shown month, e.g. 2024-04-15 gives 2024-04-01.
			DateTime date = DateTime.Parse(dt.Year.ToString() + "-" + dt.Month.ToString("00") + "-01"); // DateTime 형식으로 변경

			
			// lb_date keeps the shown date as yyyy-MM-dd; handlers later splice a day into its
			// last two characters.
			this.lb_date.Text   = dt.Year.ToString() + "-" + dt.Month.ToString("00") + "-" + dt.Day.ToString("00");
			this.lbYear.Text	= clsUtil.str2datetime(this.lb_date.Text).ToString("yyyy");  
			this.lbMonth.Text   = clsUtil.str2datetime(this.lb_date.Text).ToString("MM");
			this.lbMonth2.Text	= clsUtil.str2datetime(this.lb_date.Text).ToString("MMMM");
			
			// Clears every day cell so numbers from the previous month do not remain.
			for (int i = 1 ; i < this.grid_calen.Rows.Count; i++) 
			{
				for (int j = 0; j < this.grid_calen.Cols.Count; j++) 
				{
					this.grid_calen[i,j] = null;
				}
			}

			dt = date;

			for (int i = 1 ; i < this.grid_calen.Rows.Count; i++) 
			{
				// The first row starts at the weekday column of day 1 (Sunday 0 to Saturday 6);
				// later rows start at 0 because dt is then a Sunday. Six rows fit the worst case:
				// a 31-day month starting on Saturday puts 30 and 31 in row 6.
				for (int j = Convert.ToInt32(dt.DayOfWeek); j < this.grid_calen.Cols.Count; j++) //일주일 내의 최초의 날짜
				{
					if (dt.Day == TempDate.Day)
					{
						this.grid_calen.Select(i, Convert.ToInt32(dt.DayOfWeek));
						this.grid_calen.Focus();
						TodayRow = i;
						TodayCol = Convert.ToInt32(dt.DayOfWeek);
					}
					this.grid_calen[i, Convert.ToInt32(dt.DayOfWeek)]= dt.Day.ToString();						
					dt = dt.AddDays(1);

					// Reaching day 1 means the month is done; the return leaves dt on the next
					// month's first, e.g. 2024-05-01 after April.
					if (dt.Day == 1) // 다음달 시작
					{
						// On an empty selection the last day's cell is chosen instead; dt steps
						// back to find its weekday column, then forward again.
						if (this.grid_calen[this.grid_calen.RowSel, this.grid_calen.ColSel] == null)
						{
							dt = dt.AddDays(-1);
							this.grid_calen.Select( i, Convert.ToInt32(dt.DayOfWeek));
							dt = dt.AddDays(1);
						}

						return;
					}
				}
			}
		}

		/// <summary>
		/// 한칸씩 이동된 한자리..
		/// </summary>
		/// <param name="move"></param>
		private void FN_Day_Move(int move)
		{
			int rsel = this.grid_calen.RowSel, 
				csel = this.grid_calen.ColSel;

			if (this.grid_calen[rsel, csel] == null || this.grid_calen[rsel, csel].ToString().Trim() == "")
			{
				return;
			}

			// E.g. csel 5 with move 2 selects column 0 of the next row; a move below column 0
			// selects column 6 of the previous row.
			if (csel + move > 6 && csel != 6) // 위 해당
			{
				this.grid_calen.Select(rsel + 1, 0);
			}
			else if (csel + move < 0 && csel != 1) // 아래 해당
			{
				this.grid_calen.Select(rsel - 1, 6);
			}
			else
			{
				this.grid_calen.Select();
			}

			this.grid_calen.Focus();
		}

		#endregion

		#region -- Event handlers --

		private void btn_Click(object sender, EventArgs e)
		{
			switch ((sender as C1.Win.C1Input.C1Button).Name)
			{
				// The year and month cases undo the extra month that ViewCalendar left in dt. Year up
				// goes from 2024-04-01 to 2025-04-01 and then to 2025-03-01, the same month a year on.
				// The day cases start from lb_date, the shown date itself.
				case "btn_Y_up":	// 년도 오른쪽
					this.dt = this.dt.AddYears(1);
					this.dt = this.dt.AddMonths(-1);//12월부터 한달숙 되기 때문에 -1
					break;
				case "btn_Y_down":	// 년도 왼쪽
					this.dt = this.dt.AddYears(-1);
					this.dt = this.dt.AddMonths(-1);
					break;
				// Two months back from the leftover first: showing April leaves dt at May 1, so
				// this shows March.
				case "btn_M_down":	// 월 왼쪽
					this.dt = this.dt.AddMonths(-2);
					break;
				case "btn_D_up":	// 일 오른쪽
					// Starts from the shown date: 2024-04-30 plus one day gives 2024-05-01 and
					// moves the view to May.
					this.dt = DateTime.Parse(this.lb_date.Text).AddDays(1);
					break;
				case "btn_D_down":	// 일 왼쪽
					this.dt = DateTime.Parse(this.lb_date.Text).AddDays(-1);
					break;
			}
			// btn_M_up has no case above, so it reaches here with dt already on the next month's
			// first day and shows that month.
			this.ViewCalendar()	;

			if (this.grid_calen[this.grid_calen.RowSel, this.grid_calen.ColSel] == null)
			{
				return;
			}

			//년과 달은 유지해 준다
			this.lb_date.Text = this.lb_date.Text.Remove(this.lb_date.Text.Length - 2, 2) + Convert.ToInt32(this.grid_calen[this.grid_calen.RowSel, this.grid_calen.ColSel]).ToString("00");

			// Re-read from the spliced lb_date to refresh the three heading labels.
			this.dt_temp	  = Convert.ToDateTime(this.lb_date.Text);
			this.lbYear.Text  = this.dt_temp.ToString("yyyy");
			this.lbMonth.Text = this.dt_temp.ToString("MM");
			this.lbMonth2.Text= this.dt_temp.ToString("MMMM");

			this.grid_calen.Focus();
		}

       	private void grid_calen_SelChange(object sender, EventArgs e)
		{
			// Blank cells before day 1 and after the last day are left alone.
			if (this.grid_calen[this.grid_calen.RowSel, this.grid_calen.ColSel] != null)
			{
				this.grid_calen.Select(this.grid_calen.RowSel, this.grid_calen.ColSel);
			}
			
		}
        
		private void grid_calen_MouseUp(object sender, MouseEventArgs e)
		{
			// Replaces the day part of lb_date with the clicked number, e.g. 2024-04-15 and cell 3
			// give 2024-04-03.
			if (this.grid_calen[this.grid_calen.RowSel, this.grid_calen.ColSel] != null)
			{
				//년과 달은 유지해 준다
				this.lb_date.Text = this.lb_date.Text.Remove(this.lb_date.Text.Length - 2, 2) + Convert.ToInt32(this.grid_calen[this.grid_calen.RowSel, this.grid_calen.ColSel]).ToString("00");
				
				try
				{	
					// Compares dates only, so today itself is still accepted.
					if (!AllowPreviousDate && clsUtil.str2datetime(this.lb_date.Text).Date < DateTime.Now.Date)
					{
					    using(var m=new F_BAS_MESSAGE(clsConfig.getmsg(1690),clsConfig.getmsg(6968)))
                        {
                            m.ShowDialog();    
                        }
                        // Moves the selection back to ViewCalendar's marked day; the form stays
                        // open.
                        if (TodayRow.HasValue && TodayCol.HasValue)
                        {
                            this.grid_calen.Select(TodayRow.Value, TodayCol.Value);
                            this.grid_calen.Focus();
                        }
					    return;
					}

					// ToShortDateString follows the current culture, so the format may differ from
					// lb_date.
					this.Result = Convert.ToDateTime(this.lb_date.Text).ToShortDateString();
				}
				catch
				{
					// If anything in the try block throws, Result takes the yyyy-MM-dd text
					// unchanged.
					this.Result = this.lb_date.Text;
				}

				// Closes the form when it was shown with ShowDialog.
				this.DialogResult = DialogResult.OK;
			}
		}

       	private void btnClose_Click(object sender, EventArgs e)
       	{
       		// Result is left unchanged.
       		this.DialogResult = DialogResult.Cancel;
       	}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	} // End of class
} // End of namespace
