/*
 * Shows a month of attendance as a grid with one row per client, one column per day, and Total and
 * Allow columns, plus a day-sum row and a week-sum row below it. The constructor and
 * MakeMonth/MakeTable build the columns. RefreshAll then loads clients through LoadClients, loads
 * their visits, optionally reprocesses them, binds one ADHAttendanceRow per client and fills the
 * sums. CellFormatting and CellPainting draw each day cell from its bound row. A double-click on a
 * day cell applies the action chosen with the tool radio buttons and saves it in a database
 * transaction. After a successful save the edited visit is patched into visitList_ and that row is
 * redrawn. blockSignals_ mutes the grid and filter handlers while the form rebuilds itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using ADH;
using TELBELIA.Common;
using TELBELIA.DomainModel.Billing;
using TELBELIA.DomainModel.Common;
using TELBELIA.DomainModel.Cloud.Common;
using TELBELIA.Persistence.Common;
using TELBELIA.Persistence.Facade.Common;
using TELBELIA.Persistence.Cloud;
using TELBELIA.Persistence.Facade.Cloud.Common;
using TELBELIA.Report.Cloud.ADH;
using System.Security.Principal;

namespace UI
{
   public partial class AttendanceForm1 : Form
   {
      /// <summary>
      /// Cache of every activity record, loaded on the first LoadClients call and reused until a
      /// forced reload; ReloadClient replaces one client's entries in it.
      /// </summary>
      private List<ADHClientActivity>    adhActivities_;
      /// <summary>
      /// Clients fetched so far, accumulated across calls; LoadClients only fetches ids that are
      /// not already in this list.
      /// </summary>
      private List<ADHClientInfo>        adhClients_ = new List<ADHClientInfo>();
      /// <summary>
      /// Clients currently shown, in grid row order: row index r in gvTable is always
      /// clientList_[r], which every cell handler relies on.
      /// </summary>
      private List<ADHClientInfo>        clientList_ = new List<ADHClientInfo>();
      /// <summary>
      /// Per client and per date display info for a day cell.
      /// </summary>
      private Dictionary<Client, Dictionary<DateTime, CellInfo>> cells_ = new Dictionary<Client, Dictionary<DateTime, CellInfo>>();
      /// <summary>
      /// Wraps cobGroups; its Type and Id drive the group filter in LoadClients and the group id
      /// passed to DayOfVisits.
      /// </summary>
      private GroupFilterComboBox        groupFilter_;
      private DateTime                   from_;
      private DateTime                   to_;
      /// <summary>
      /// Index of the last non-day column in gvFooter and gvWeekStat, set in MakeTable; day k of
      /// the range sits at column FirstDayCol + k.
      /// </summary>
      private int                        FirstDayCol;
      private Font f1;
      private int colWidth = 17;
      /// <summary>
      /// Visits of the shown clients within from_..to_; edits patch this list in place instead of
      /// reloading it.
      /// </summary>
      private List<Visit>                visitList_ = new List<Visit>();
      /// <summary>
      /// Last state shown by FillState, compared by reference so the labels are only rewritten when
      /// it changes.
      /// </summary>
      private ClientState                state;
      /// <summary>
      /// Set while the form rebuilds its grids or combos so that the CellEnter, RowEnter, RowLeave,
      /// checkbox and group handlers return at once.
      /// </summary>
      private bool                       blockSignals_;
      /// <summary>
      /// Current double-click action; holds the Tag of the checked tool radio button and starts as
      /// the APR button, which starts checked.
      /// </summary>
      private string ActionType = "APR";

      public AttendanceForm1(DateTime from, DateTime to)
      {
         InitializeComponent();

         // Must exist before MakeMonth and groupFilter_.Load, because LoadClients reads it later.
         groupFilter_ = new GroupFilterComboBox(cobGroups);

         // Builds all grid columns for the range before any data is bound.
         MakeMonth(from, to);
         // Keeps cobGroups_SelectedIndexChanged from triggering RefreshAll while the combos are
         // filled; the first real load happens in AttendanceForm1_Load.
         blockSignals_ = true;
         // Requires at least one provider of type Care, since its DBId is read unconditionally.
         var care = Billing.MedicaidProvider.All.FirstOrDefault(f => f.ProviderType == MedicaidProviderType.Care);
         cobProgram.Items.Add(new KeyItem(0, "All"));
         // The negated Care provider id marks the combined entry so that its key cannot clash with
         // a single provider's positive id; PrintAttendance passes this key on to the report.
         cobProgram.Items.Add(new KeyItem(-(int)care.DBId, "All SOURCE/CCSP"));
         foreach (var it in Billing.MedicaidProvider.All)
            cobProgram.Items.Add(new KeyItem(it.DBId, it.FullName));
         cobProgram.ValueMember = "Id";
         cobProgram.DisplayMember = "Name";
         cobProgram.SelectedIndex = 0;

         groupFilter_.Load();
         blockSignals_ = false;
      }

      private List<ADHClientInfo> LoadClients(bool force = false)
      {
         // A forced reload drops both caches, so all activities and all clients are fetched again.
         if(force)
         {
            adhActivities_ = null;
            adhClients_.Clear();
         }
         if(adhActivities_ == null)
         {
            adhActivities_ = ADHClientActivityFacade.GetAll();
         }

         // Ids of clients with activity in from_..to_, computed from the cached activities.
         var activeClientIds = ADHClientActivityFacade.GetActiveClientIds(adhActivities_, from_, to_);

         // Ids already held in adhClients_; the remote queries exclude them so each client is
         // fetched once.
         var exceptedClientIds = adhClients_.Select(x => x.ClientId).Distinct().ToList();

         // Null means no group restriction, as described on UserGroupIds.
         List<int> groups = UserGroupIds();

         var remoteClients = new List<ADHClientInfo>();
         if(!chkAllClients.Checked)
         {
            // Only active clients not yet cached are requested; an empty target list skips the
            // remote call.
            var targetList = activeClientIds.Where(x =>!exceptedClientIds.Contains(x)).ToList();
            remoteClients = targetList.Any() ? ADHClientInfoFacade.GetSelectedClients(targetList, groups):
                                               new List<ADHClientInfo>();
         }
         else
         {
            // With AllClients checked every client not yet cached is fetched, active or not.
            remoteClients = ADHClientInfoFacade.GetAllClientsExcept(exceptedClientIds, groups);
         }

         adhClients_.AddRange(remoteClients);

         // The visible set is taken from the whole cache, so clients fetched for an earlier range
         // or setting reappear when they are active again.
         var filteredClients = chkAllClients.Checked ? adhClients_.ToList() : adhClients_.Where(x => activeClientIds.Contains(x.ClientId)).ToList();

         // Only the clients fetched by this call get IsActiveNow set and their activities and
         // operations loaded; cached clients keep what they were given when first fetched.
         if (remoteClients.Any())
         {
            var updatedList = remoteClients.Where(x => activeClientIds.Contains(x.ClientId)).ToList();
            updatedList.ForEach(x => x.IsActiveNow = true);

            ADHClientInfoFacade.LoadActivities(remoteClients, adhActivities_);
            ADHClientInfoFacade.LoadOperations(remoteClients);
         }

         // Sorting by FullName fixes the row order used by the grid and by clientList_.
         var list = filteredClients.OrderBy(x => x.FullName).ToList();

         #region Filter: Groups
         var groupType = groupFilter_.Type;
         if (groupType.HasValue)
         {
            var groupId = groupFilter_.Id;
            switch (groupType.Value)
            {
               // Facility keeps only clients of the selected group.
               case GroupFilterItemType.Facility: list.RemoveAll(c => c.GroupId != groupId); break;
               // Company does the reverse and removes the clients of the selected group.
               case GroupFilterItemType.Company: list.RemoveAll(c => c.GroupId == groupId); break;
               case GroupFilterItemType.ADHServices:
                  // ADHServices keeps clients whose RemoteId is in the audit set; clients without
                  // a RemoteId are always dropped.
                  var auditClientIds = groupFilter_.GetAuditClientIds(groupId).ToHashSet();
                  list.RemoveAll(c => !c.RemoteId.HasValue || !auditClientIds.Contains(c.RemoteId.Value));
                  break;
            }
         }
         #endregion

         return list;
      }
      // on telbelia a user who is neither superadmin nor RN sees only the groups of user_group; null: all groups
      private static List<int> UserGroupIds()
      {
         if(Company.Current.Facility=="telbelia" && !CommonUserService.HasSuperAdmin && !CommonUserService.HasRN)
            return Client.UserGroups(CommonUserService.Current).Select(x => (int)x).ToList();
         return null;
      }

      private void MakeMonth(DateTime from, DateTime to)
      {
         // Time of day is stripped so date comparisons with visit dates and column dates line up.
         from_ = from.Date;
         to_   = to.Date;
         // Caps the range at one month: from 3/1 to 4/15 gives to_ = 4/1 - 1 day = 3/31, while a
         // shorter range is kept as is.
         to_ = to_ <= from_.AddMonths(1) ? to_ : from_.AddMonths(1).AddDays(-1);

         // Old columns must go before MakeTable adds new ones, otherwise the day-column indexes
         // shift.
         gvTable.Columns.Clear();
         gvTable.DataSource = null;
         gvWeekStat.Columns.Clear();
         gvFooter.Columns.Clear();

         MakeTable();
         this.Text = $"{from_.ToMMddyyyy("/")}-{to_.ToMMddyyyy("/")}";
      }

      /// <summary>
      /// Builds three grids with matching columns. gvTable has cLabel, LastName, FirstName, one
      /// "dayN" column per date, then Total and Allow. gvFooter has three lead columns, the same
      /// day columns, then Total and Allow. gvWeekStat has three lead columns, one column per week
      /// and a filler column.
      /// </summary>
      private void MakeTable()
      {
         FirstDayCol = 0;
         gvTable.RowHeadersVisible = false;
         gvFooter.RowHeadersVisible = false;
         gvWeekStat.RowHeadersVisible = false;

         const int firstCol = 30;
         const int totalCol = 40;
         const int allowCol = 40;
         // Minimum width of a day column.
         colWidth = 17;

         // Sizes the form to the screen before columns with Fill mode are laid out.
         Width  = Global.Screen.Width;
         Height = Global.Screen.Height;

         gvTable.AutoGenerateColumns = false;
         gvFooter.AutoGenerateColumns = false;

         gvTable.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

         #region Table
         f1 = gvTable.Font;
         f1 = new Font(f1.FontFamily, f1.Size + 6,FontStyle.Bold, f1.Unit, f1.GdiCharSet);

         var col1 = new DataGridViewTextBoxColumn();
         col1.HeaderText = "";
         col1.Name = "cLabel";
         col1.DataPropertyName = "Label";
         col1.ReadOnly = true;
         col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
         col1.Width = firstCol;
         col1.DefaultCellStyle.Font = new Font("Arial", 6);
         gvTable.Columns.Add(col1);

         col1 = new DataGridViewTextBoxColumn();
         col1.HeaderText = "Last Name";
         col1.Name = "LastName";
         col1.DataPropertyName = "LastName";
         col1.ReadOnly = true;
         col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
         gvTable.Columns.Add(col1);

         col1 = new DataGridViewTextBoxColumn();
         col1.HeaderText = "First Name";
         col1.Name = "FirstName";
         col1.DataPropertyName = "FirstMidName";
         col1.ReadOnly = true;
         col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
         gvTable.Columns.Add(col1);

         #endregion

         #region Footer

         // Footer lead columns mirror gvTable's three text columns so that footer day column k
         // lines up under gvTable day column k.
         col1 = new DataGridViewTextBoxColumn();
         col1.HeaderText = "";
         col1.ReadOnly = true;
         col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
         col1.Width = firstCol;
         gvFooter.Columns.Add(col1);

         col1 = new DataGridViewTextBoxColumn();
         col1.HeaderText = "";
         col1.ReadOnly = true;
         col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
         col1.Width = firstCol;
         gvWeekStat.Columns.Add(col1);
         col1 = new DataGridViewTextBoxColumn();
         col1.ReadOnly = true;
         gvFooter.Columns.Add(col1);
         col1 = new DataGridViewTextBoxColumn();
         col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
         col1.ReadOnly = true;
         gvWeekStat.Columns.Add(col1);

         col1 = new DataGridViewTextBoxColumn();
         col1.ReadOnly = true;
         col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
         gvFooter.Columns.Add(col1);
         col1 = new DataGridViewTextBoxColumn();
         col1.ReadOnly = true;
         col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
         gvWeekStat.Columns.Add(col1);
         // The third column added to gvWeekStat has index 2, so FirstDayCol = 2 and the first day
         // or week column is index 3 in every grid.
         FirstDayCol = col1.Index;
         #endregion

         int c = 1;
         int w = 0;
         int week = 0;
         gvTable.EnableHeadersVisualStyles = false;
         gvFooter.EnableHeadersVisualStyles = false;
         // One pass per date from from_ to to_ inclusive; c numbers the day columns from 1, and
         // CellPainting and CellFormatting parse that number back out of the name.
         for (DateTime day = from_; day <= to_; day = day.AddDays(1))
         {
            col1 = new DataGridViewTextBoxColumn();
            col1.ReadOnly = true;
            col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col1.Width        = colWidth;
            col1.MinimumWidth = colWidth;
            col1.Name = "day" + c.ToString();
            col1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col1.HeaderText = day.Day.ToString();
            col1.HeaderCell.Style.Font = new Font("Arial", 7);
            col1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Weekend columns are tinted in both the table and the footer.
            if (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday)
            {
               col1.DefaultCellStyle.BackColor = Color.Pink;
               col1.HeaderCell.Style.BackColor = Color.Pink;
            }
            gvTable.Columns.Add(col1);

            col1 = new DataGridViewTextBoxColumn();
            col1.HeaderText = day.Day.ToString();
            col1.ReadOnly = true;
            col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col1.SortMode = DataGridViewColumnSortMode.NotSortable;
            if (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday)
            {
               col1.DefaultCellStyle.BackColor = Color.Pink;
               col1.HeaderCell.Style.BackColor = Color.Pink;
            }
            gvFooter.Columns.Add(col1);
            // w sums the footer widths of the days in the current week to size that week's column.
            w += col1.Width;

            // A week closes on Saturday: a range starting on a Thursday gives week 1 = Thu–Sat,
            // and the following Sunday starts week 2.
            if (day.DayOfWeek == DayOfWeek.Saturday)
            {
               week++;
               col1 = new DataGridViewTextBoxColumn();
               col1.HeaderText = week.ToString();
               col1.ReadOnly = true;
               col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
               col1.Width = w;
               col1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
               col1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               col1.SortMode = DataGridViewColumnSortMode.NotSortable;
               gvWeekStat.Columns.Add(col1);
               w = 0;
            }
            c++;
         }

         // Closes a trailing partial week, e.g. days after the last Saturday of the month.
         if (w > 0)
         {
            week++;
            col1 = new DataGridViewTextBoxColumn();
            col1.HeaderText = week.ToString();
            col1.ReadOnly = true;
            col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col1.Width = w;
            col1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col1.SortMode = DataGridViewColumnSortMode.NotSortable;
            gvWeekStat.Columns.Add(col1);
            w = 0;
         }

         col1 = new DataGridViewTextBoxColumn();
         col1.ReadOnly = true;
         col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
         gvWeekStat.Columns.Add(col1);

         // The single footer row is created after the day and week columns exist; column 1 carries
         // the row caption.
         int n = gvFooter.Rows.Add();
         gvFooter.Rows[n].Cells[1].Value = "Day Sum:";
         n = gvWeekStat.Rows.Add();
         gvWeekStat.Rows[n].Cells[1].Value = "Week Sum:";

         col1 = new DataGridViewTextBoxColumn();

         col1.HeaderText = "Total";
         col1.ReadOnly = true;
         col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
         col1.Width = totalCol;
         col1.MinimumWidth = totalCol;
         col1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
         col1.DefaultCellStyle.BackColor = Color.AliceBlue;
         // The footer columns below reuse the names Total and Allow so DisplayStatistic can
         // address them by name.
         col1.Name = "Total";
         gvTable.Columns.Add(col1);

         col1 = new DataGridViewTextBoxColumn();
         col1.HeaderText = "Allow";
         col1.ReadOnly = true;
         col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
         col1.Width = allowCol;
         col1.MinimumWidth = allowCol;
         col1.DefaultCellStyle.BackColor = Color.AliceBlue;
         col1.Name = "Allow";
         gvTable.Columns.Add(col1);

         col1 = new DataGridViewTextBoxColumn();
         col1.ReadOnly = true;
         col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
         col1.Width = totalCol;
         col1.MinimumWidth = totalCol;
         col1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
         col1.DefaultCellStyle.BackColor = Color.AliceBlue;
         col1.Name = "Total";
         gvFooter.Columns.Add(col1);
         col1 = new DataGridViewTextBoxColumn();
         col1.ReadOnly = true;
         col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
         col1.Width = allowCol;
         col1.MinimumWidth = allowCol;
         col1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
         col1.DefaultCellStyle.BackColor = Color.AliceBlue;
         col1.Name = "Allow";
         gvFooter.Columns.Add(col1);

         gvTable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
      }

      private void FillState(ADHClientState state)
      {
         // Shows only the short text, unlike the ClientState overload which also fills the
         // schedule label.
         lblStateDesc.Text = state.Short;
         lblStateDesc.Update();
      }
      private void FillState(ClientState newState)
      {
         if (newState != state)
         {
            state = newState;
            if (state != null)
            {
               // Commas in the short state text become line breaks, and the schedule text, if any,
               // follows on its own line.
               lblStateDesc.Text = state.Short.Replace(",", "\n") + "\n" + (state.Schedule != null ? state.Schedule.Text() : "");
               lblSchedule.Text = (state.Schedule == null ? "" : state.Schedule.Description());
            }
            else
            {
               lblStateDesc.Text = "";
               lblSchedule.Text = "";
            }
         }
      }

      private void AttendanceForm1_Load(object sender, EventArgs e)
      {
         // Publishes one ADHProviderInfo per provider for use elsewhere; requires LoC.All to have
         // an entry for each provider's type, since it is read with the indexer.
         ADHProviderInfo.All = Billing.MedicaidProvider.All.Select(x =>
             new ADHProviderInfo()
             {
                Name = x.Name,
                ProgramId = (int)x.DBId,
                Type = x.TypeName,
                LevelOfCares = LoC.All[x.ProviderType].ToDictionary(l => l.Key, l => l.Value.Name)
             }).ToList();

         // The first load regenerates visits.
         RefreshAll(true);
      }
      private void RefreshAll(bool generate)
      {
         // Rebinding raises CellEnter and RowEnter for the new rows; the flag keeps those handlers
         // out until binding is done.
         blockSignals_ = true;
         Cursor cursor = Cursor;
         Cursor = Cursors.WaitCursor;
         clientList_ = LoadClients();

         // Visits are loaded only for the clients that survived the filters in LoadClients.
         visitList_ = Visit.LoadList(from_, to_, CMN.Adapt.Open, clientList_.Select(x => x.ClientId).ToList());
         if(generate)
         {
            // When generating, custom visits for the range are loaded and ReprocessVisits applies
            // them to visitList_ before the sums are taken.
            var customVisits = CustomVisit.LoadList(from_, to_, CMN.Adapt.Open);
            Visit.ReprocessVisits(from_, visitList_, customVisits, clientList_);
         }
         var stat = Visit.Statistic.Calculate(from_, to_, visitList_);

         // Groups visits by client once so that building each row is a lookup; clients with no
         // visits get an empty list.
         var dictionary = visitList_.GroupBy(x => (int)x.ClientId).ToDictionary(x => x.Key, x => x.ToList());

         var list = new List<ADHAttendanceRow>();

         foreach (var it in clientList_)
         {
            List<Visit> visits = dictionary.ContainsKey(it.ClientId) ? dictionary[it.ClientId] : new List<Visit>();
            var row = new ADHAttendanceRow(it, from_, visits);

            list.Add(row);
         }

         // The bound list is built in clientList_ order, which keeps grid row r and clientList_[r]
         // on the same client.
         gvTable.DataSource = list;

         DisplayStatistic(stat);

         // Rebinding the cancel-reason combo on every refresh picks up the current
         // CancelReason.Items.
         cobCancel.DataSource = CancelReason.Items;
         cobCancel.DisplayMember = "FullName";
         cobCancel.ValueMember = "Id";

         Cursor = cursor;
         blockSignals_ = false;
      }

      public void DisplayStatistic(Visit.Statistic stat = null)
      {
         // Without an argument the sums are recalculated from the current visitList_, which is how
         // edits update the totals.
         if (stat == null)
            stat = Visit.Statistic.Calculate(from_, to_, visitList_);

         // Keeps the lead columns of the two summary grids as wide as gvTable's.
         gvWeekStat.Columns[0].Width = gvTable.Columns[0].Width;
         gvWeekStat.Columns[1].Width = gvTable.Columns[1].Width;
         gvFooter.Columns[0].Width = gvTable.Columns[0].Width;
         gvFooter.Columns[1].Width = gvTable.Columns[1].Width;

         int w = 0;
         int week = 0;
         // Walks DaySum in its key order: each day sets its footer cell and width, and the widths
         // add up until a Saturday or to_ closes the week and sizes the next week column, starting
         // at FirstDayCol + 1.
         foreach (var key in stat.DaySum.Keys)
         {
            int col = FindCellColumn(key);
            gvFooter.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            gvFooter.Columns[col].Width = gvTable.Columns[col].Width;
            gvFooter[col, 0].Value = stat.DaySum[key];
            gvFooter[col, 0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            w += gvFooter.Columns[col].Width;
            if (key.DayOfWeek == DayOfWeek.Saturday || key == to_)
            {
               gvWeekStat.Columns[week + FirstDayCol + 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
               gvWeekStat.Columns[week + FirstDayCol + 1].Width = w;
               gvWeekStat[week + FirstDayCol + 1, 0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
               w = 0;
               week++;
            }
         }

         int c = 0;
         // WeekSum values are written to consecutive week columns in their enumeration order, the
         // first going to column FirstDayCol + 1.
         foreach (var wk in stat.WeekSum)
         {
            gvWeekStat[FirstDayCol + 1 + c++, 0].Value = wk.Value;
         }

         gvFooter["Total", 0].Value = stat.Total;
         gvFooter["Allow", 0].Value = stat.Allow;
      }

      private int FindCellColumn(DateTime date)
      {
         // Day offset plus the lead columns: with from_ = 3/1 and FirstDayCol = 2, 3/5 maps to 4 +
         // 2 + 1 = column 7, named day5; dates outside the range give -1.
         if (date >= from_ && date <= to_)
            return (date.Date - from_).Days + FirstDayCol + 1;
         return -1;
      }
      private DateTime? FindDate(int col)
      {
         // Inverse of FindCellColumn: columns up to FirstDayCol (label and names) give null;
         // column 7 with from_ = 3/1 gives 3/5; Total and Allow lie past to_ and give null.
         if (col > FirstDayCol)
         {
            DateTime date = from_.AddDays(col - (FirstDayCol + 1)).Date;
            if (date <= to_) return date;
            return null;
         }
         return null;
      }
      private void gvTable_CellEnter(object sender, DataGridViewCellEventArgs e)
      {
         if (blockSignals_) return;

         int row = e.RowIndex;
         // Shows the selected client's state on the date of the entered day cell; name and total
         // columns change nothing.
         if (row >= 0 && row < clientList_.Count)
         {
            DateTime? date = FindDate(e.ColumnIndex);
            if (date != null)
            {
               var clientState = clientList_[row].StateOn(date.Value.Date);
               FillState(clientState);
            }
         }
      }

      private void groupBox1_Enter(object sender, EventArgs e)
      {

      }

      private void regenerateToolStripMenuItem_Click(object sender, EventArgs e)
      {
         RefreshAll(true);
      }

      private void visitsToolStripMenuItem_Click(object sender, EventArgs e)
      {

      }

      private void calculateSumToolStripMenuItem_Click(object sender, EventArgs e)
      {
         RefreshAll(true);
      }

      private void gvTable_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
      {
         DayOpen(FindDate(e.ColumnIndex));
      }
      private void DayOpen(DateTime? dt)
      {
         // The group id is passed only for non-ADHServices filters; otherwise 0 is passed.
         int groupId = groupFilter_.Type != GroupFilterItemType.ADHServices ? groupFilter_.Id : 0;
         if (dt != null)
         {
            var frm = new UI.DayOfVisits(dt.Value.Date, clientList_, groupId);
            // Edits made in the dialog come back through frm_ChangeVisit while it is open.
            frm.ChangeVisit += new ChangeVisitEvent(frm_ChangeVisit);
            frm.ShowDialog();
         }
      }
      private void frm_ChangeVisit(Visit v)
      {
         // Replaces any cached copy with the same Id, then redraws only that client's row; the
         // sums are not recalculated here.
         visitList_.RemoveAll(x => x.Id == v.Id);
         visitList_.Add(v);
         RefreshClientVisits((int)v.ClientId);
      }

      public void ReloadClient(int clientId, int rowIndex)
      {

         var item = clientList_.FirstOrDefault(x => x.ClientId == clientId);
         if (item != null)
         {
            // Fetches the client again and copies the values into the existing instance, so
            // clientList_, adhClients_ and the bound row keep pointing at the same object.
            var updates = ADHClientInfoFacade.GetSelectedClients(new List<int>() { clientId }).FirstOrDefault();
            if (updates != null)
            {
               BaseFacade<ADHClientInfo>.Copy(updates, item);
               ADHClientInfoFacade.LoadActivities(item);
               ADHClientInfoFacade.LoadOperations(item);

               // Swaps this client's entries in the activity cache so the next LoadClients
               // computes its active range from the fresh data.
               adhActivities_.RemoveAll(x => x.ClientId == clientId);
               adhActivities_.AddRange(item.Activities);

               // Names are written straight into the cells; day cells are refreshed through
               // RefreshClientVisits.
               gvTable["LastName", rowIndex].Value = item.LastName;
               gvTable["FirstName", rowIndex].Value = item.FirstMidName;

               RefreshClientVisits(clientId);
            }
         }
      }

      public void RefreshClientVisits(int clientId)
      {
         var c = clientList_.FirstOrDefault(x => x.ClientId == clientId);
         if (c != null)
         {
            // Uses the client's position in clientList_ as the grid row index, relying on both
            // being in the same order.
            int r = clientList_.IndexOf(c);
            (gvTable.Rows[r].DataBoundItem as ADHAttendanceRow).Refresh(visitList_.Where(x =>x.ClientId == c.ClientId).ToList());
            // Forces CellFormatting and CellPainting to run again for the row.
            gvTable.InvalidateRow(r);
         }
      }
      private void gvFooter_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
      {
         DayOpen(FindDate(e.ColumnIndex));
      }
      private Visit GetVisit(int row, DateTime dt)
      {
         Visit v = null;
         if (row >= 0 && row < clientList_.Count)
         {
            int clientId = clientList_[row].ClientId;
            // Compares visit dates against the date part only.
            v = visitList_.FirstOrDefault(x => x.ClientId == clientId && x.Date == dt.Date);
         }
         return v;
      }
      private void gvTable_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
      {
         // Only left double-clicks on client rows act; header rows have RowIndex -1.
         if (e.RowIndex >= 0 && e.RowIndex < clientList_.Count && e.Button == MouseButtons.Left)
         {
            int clientId = clientList_[e.RowIndex].ClientId;
            // The row header and the label and name columns open the client card instead of
            // applying the action.
            if(e.ColumnIndex < 0 || gvTable.Columns[e.ColumnIndex].Name == "FirstName" ||
                                    gvTable.Columns[e.ColumnIndex].Name == "LastName" ||
                                    gvTable.Columns[e.ColumnIndex].Name == "cLabel")
            {
               var f = new ClientForm();
               // Every listed client is added to the form, and the double-clicked one is loaded;
               // the row is reloaded afterwards in case it was edited.
               foreach (var it in clientList_)
                  f.AddClient((uint)it.ClientId);

               if (f.LoadClient((uint)clientId))
                  f.ShowDialog();

               this.ReloadClient(clientId, e.RowIndex);
               return;
            }

            DateTime? dt = this.FindDate(e.ColumnIndex);
            // Only cells inside from_..to_ reach the action switch.
            if (dt != null && dt >= from_ && dt <= to_)
            {
               var v = visitList_.FirstOrDefault(x => x.Date == dt && x.ClientId == clientId);
               switch (ActionType)
               {
                  // APR opens the care record only for an existing visit and needs the EDIT_APR
                  // department role.
                  case "APR":
                     if(v != null)
                     {
                        if(!TELBELIA.Persistence.Facade.Common.RemoteUserService.HasDepartmentRole("EDIT_APR"))
                        {
                           MessageBox.Show("Access to APR is denied");
                           return;
                        }

                        var c = Client.GetClient(clientList_[e.RowIndex].ClientId);
                        MonthlyActivity(dt.Value.Date, c , v);
                     }
                     break;

                  // The shift codes are the Tags of the numbered and V radio buttons and are
                  // passed through as the visit's shift.
                  case "1":
                  case "2":
                  case "3":
                  case "4":
                  case "V":
                     SetPlannedVisit(dt.Value.Date, clientId, v, ActionType);
                     break;

                  case "DEL":
                     if (v != null) DeleteVisit(v);
                     break;

                  // Cancellation uses whatever reason is selected in cobCancel; with none selected
                  // nothing happens.
                  case "CANCEL":
                     CancelReason cr = cobCancel.SelectedItem as CancelReason;
                     if (cr != null) SetCanceledVisit(dt.Value.Date, clientId, v, cr);
                     break;

                  default: break;
               }
            }
         }
      }
      private void ClearCell(int row, int col)
      {
         gvTable.Rows[row].Cells[col].Value = "";
         gvTable.Rows[row].Cells[col].Style.BackColor = Color.White;
      }
      private void DeleteVisit(Visit v)
      {
         // Read-only users are turned away silently.
         if (CommonUserService.Current.HasRole("readonly")) return;

         IDbConnection conn = DBUtils.OpenConnection;
         IDbTransaction trans = DBUtils.BeginTransaction(conn);
         string error = "";
         // The custom visit update and the delete share one transaction; && skips the delete when
         // the update fails, and either failure rolls both back.
         if (CustomVisit.Update(v.Date, v.ClientId, conn, trans, ref error) && Visit.Delete(v.Id, conn, trans, ref error))
         {
            trans.Commit();
            // The cache and the row change only after the commit.
            visitList_.Remove(v);
            RefreshClientVisits((int)v.ClientId);
            DisplayStatistic();
         }
         else
         {
            trans.Rollback();
            MessageBox.Show(error);
         }
      }
      private void SetCanceledVisit(DateTime date, int clientId, Visit v, CancelReason cr)
      {
         if (CommonUserService.Current.HasRole("readonly")) return;

         string error = "";
         if (v == null)
         {
            // Without an existing visit only codes B and D create a new visit marked Cancel; other
            // codes change nothing in the database, though the row and sums are still refreshed.
            if (cr.Code == "B" || cr.Code == "D")
            {
               v = new Visit(date, (uint)clientId, cr.Code);
               v.Status = Visit.Statuses.Cancel;

               IDbConnection conn = DBUtils.OpenConnection;
               IDbTransaction trans = DBUtils.BeginTransaction(conn);
               if (v.DBCreate(conn, trans, ref error))
               {
                  trans.Commit();
                  visitList_.Add(v);
               }
               else
               {
                  trans.Rollback();
                  MessageBox.Show(error);
               }
            }
         }
         else
         {
            // An existing visit is switched to the chosen reason in its own transaction.
            IDbConnection conn = DBUtils.OpenConnection;
            IDbTransaction trans = DBUtils.BeginTransaction(conn);
            if (v.UpdateCancel(cr, conn, trans, ref error))
               trans.Commit();
            else
            {
               trans.Rollback();
               MessageBox.Show(error);
            }
         }
         // Runs whether or not the save worked, so the row always shows the cached state.
         RefreshClientVisits(clientId);
         DisplayStatistic();
      }
      private void SetPlannedVisit(DateTime date, int clientId, Visit v, string shift)
      {
         if (CommonUserService.Current.HasRole("readonly")) return;

         if (v == null)
         {
            // A new visit gets the shift code, and its custom visit entry is updated in the same
            // transaction; the visit joins visitList_ only after the commit.
            v = new Visit(date, (uint)clientId, shift);

            IDbConnection conn = DBUtils.OpenConnection;
            IDbTransaction trans = DBUtils.BeginTransaction(conn);
            string error = "";
            if (v.DBCreate(conn, trans, ref error) && CustomVisit.Update(date, (uint)clientId, conn, trans, ref error))
            {
               trans.Commit();
               visitList_.Add(v);
            }
            else
            {
               trans.Rollback();
               MessageBox.Show(error);
            }
         }
         else
         {
            IDbConnection conn = DBUtils.OpenConnection;
            IDbTransaction trans = DBUtils.BeginTransaction(conn);
            string error = "";
            // An existing visit gets the new shift with status Statuses.Default.
            if (v.UpdateStatus(shift, Visit.Statuses.Default, conn, trans, ref error))
               trans.Commit();
            else
            {
               trans.Rollback();
               MessageBox.Show(error);
            }
         }
         RefreshClientVisits(clientId);
         DisplayStatistic();
      }
      private void MonthlyActivity(DateTime date, Client client, Visit v)
      {
         if (v != null && client != null)
         {
            // The care record form receives all cached visits of this client, not just the clicked
            // date.
            var visits = visitList_.Where(x => x.ClientId == client.Id).ToList();
            var frm = new Care.CareRecordForm(date.Date, client, visits);
            frm.ShowDialog();
         }
      }
      private void ActionType_Changed(object sender, EventArgs e)
      {
         // Fires twice per switch, for the button being unchecked and for the one being checked;
         // both get recoloured, but only the checked one sets ActionType from its Tag.
         var rb = sender as RadioButton;
         if (rb != null)
         {
            rb.BackColor = rb.Checked ? Color.Teal : SystemColors.Control;
            rb.ForeColor = rb.Checked ? Color.White : SystemColors.ControlText;
            if (rb.Checked)
            {
               ActionType = (string)rb.Tag;
               // The reason combo is shown only in cancellation mode.
               cobCancel.Visible = ActionType == "CANCEL";
            }
         }
      }

      private void SVisitOpen(DateTime dt, Client client)
      {
         // Opens the list by client id only; the date is not passed on.
         RemoteUserFacade.OpenSVList(client.ClientId, "ADH");
      }
      private void MSRFOpen(DateTime dt, Client client)
      {
         RemoteUserFacade.OpenMSRFList(client.ClientId, "ADH");
      }


      private void radioButton10_CheckedChanged(object sender, EventArgs e)
      {

      }

      private void button1_Click_2(object sender, EventArgs e)
      {
         // Only users with the RN role may open the list.
         if(!CommonUserService.HasRN)
         {
            MessageBox.Show("Access to Supervisory Visit is denied");
            return;
         }

         // Requires a current row and cell in gvTable.
         int r = gvTable.CurrentRow.Index;
         int col = gvTable.CurrentCell.ColumnIndex;
         DateTime? date = FindDate(col);
         if (date == null)
         {
            // Off a day column the date falls back to today when today is in range, else to_. On
            // the last day of the range to_ is midnight and so earlier than Now, and the else
            // branch picks to_, the same day.
            if (from_ <= DateTime.Now.Date && to_ >= DateTime.Now)
               date = DateTime.Today;
            else
               date = to_;
         }

         if (r >= 0 && r < clientList_.Count && date != null)
         {
            var client = Client.GetClient(clientList_[r].ClientId);
            SVisitOpen(date.Value.Date, client);
         }
      }

      private void button2_Click(object sender, EventArgs e)
      {
         // Needs either MSRF edit rights or the MSRF_VITAL department role.
         if(!CommonUserService.CanEditMSRF && !RemoteUserService.HasDepartmentRole("MSRF_VITAL"))
         {
            MessageBox.Show("Access to MSRF is denied");
            return;
         }

         int r = gvTable.CurrentRow.Index;
         int col = gvTable.CurrentCell.ColumnIndex;
         DateTime? date = FindDate(col);
         if (date == null)
         {
            if (from_ <= DateTime.Now.Date && to_ >= DateTime.Now)
               date = DateTime.Today;
            else
               date = to_;
         }

         if (r >= 0 && r < clientList_.Count && date != null)
         {
            var client = Client.GetClient(clientList_[r].ClientId);
            MSRFOpen(date.Value.Date, client);
         }
      }
      /// <summary>
      /// Spreads the form width evenly over the day columns and resizes the footer and week columns
      /// to match.
      /// </summary>
      private void AdjustTable()
      {
         gvTable.BackgroundColor = Color.Black;

         if (gvTable.ColumnCount == 0 || WindowState == FormWindowState.Minimized) return;

         // 22 pixels are reserved before the widths of all non-day columns are added.
         int sumWidth = 22;
         int cDays = 0;
         for (int i = 0; i < gvTable.ColumnCount; i++)
         {
            if (gvTable.Columns[i].Name.StartsWith("day")) cDays++;
            else
               sumWidth += gvTable.Columns[i].Width;
         }
         // With Width 1444 and non-day columns totalling 300, w = (1444 - 322) / 31 = 36; w never
         // goes below 10, and there is at least one day column whenever from_ <= to_.
         int w = (Width - sumWidth) / cDays;
         if (w < 10) w = 10;

         int tabCol = 3;
         int tabFoot = 0;
         int tabWeek = 0;
         int width = 0;
         for (int i = 0; i < gvTable.ColumnCount; i++)
         {
            if (gvTable.Columns[i].Name.StartsWith("day"))
            {
               Font f1 = gvTable.Font;
               // The header font grows with the column: w = 36 gives 4 + 36 / 8 = 8.
               f1 = new Font(f1.FontFamily, 4 + w / 8, FontStyle.Bold, f1.Unit, f1.GdiCharSet);
               gvTable.Columns[i].HeaderCell.Style.Font = f1;

               gvTable.Columns[i].Width = w;
               // Footer day columns start at index 3, the same index as gvTable's first day
               // column.
               gvFooter.Columns[tabCol].Width = w;
               tabFoot += gvFooter.Columns[tabCol].Width;
               var dt = FindDate(i);
               if (dt.Value.DayOfWeek == DayOfWeek.Saturday)
               {
                  tabWeek++;
                  // The first Saturday makes tabWeek 1, so it sizes gvWeekStat column 3, the first
                  // week column.
                  gvWeekStat.Columns[tabWeek + 2].Width = tabFoot;
                  tabFoot = 0;
               }
               tabCol++;
            }
            width += gvTable.Columns[i].Width;
         }
         // Sizes the column of a trailing partial week.
         if (tabFoot > 0)
         {
            tabWeek++;
            gvWeekStat.Columns[tabWeek + 2].Width = tabFoot;
            tabFoot = 0;
         }
      }
      private void AttendanceForm1_Resize(object sender, EventArgs e)
      {
      }
      private void PrintAttendance(bool all, bool forKitchen = false)
      {
         // Without all the report gets a null program; with all it gets the key of the selected
         // cobProgram item: 0 for All, the negated Care id for the combined entry, or a provider
         // id.
         if (!all)
         {
            int r = gvTable.CurrentRow.Index;
            if (r >= 0 && r < clientList_.Count)
            {
               var report = new Reports.AttendanceReport(null, from_.Year, from_.Month, clientList_, visitList_);
               report.ForKitchen = forKitchen;
               report.Preview();
            }
         }
         else
         {
            var report = new Reports.AttendanceReport(
               (cobProgram.SelectedItem as KeyItem).Id, from_.Year, from_.Month, clientList_, visitList_);
            report.ForKitchen = forKitchen;
            report.Preview();
         }
      }
      private void button3_Click(object sender, EventArgs e)
      {
         // A checked chkPrintCurrent prints without the program selection.
         PrintAttendance(!chkPrintCurrent.Checked);
      }

      private void button4_Click(object sender, EventArgs e)
      {
         // The report date comes from the current cell's column; off a day column nothing happens.
         int col = gvTable.CurrentCell.ColumnIndex;
         var date = FindDate(col);
         if (date != null)
         {
            var ids = clientList_.Select(x => x.ClientId).ToList();
            // The report receives full Client records loaded for the shown ids.
            var report = new Reports.CancelReport(Client.GetList(ids, false), visitList_, date.Value.Date);
            report.Preview();
         }
      }

      private void button5_Click(object sender, EventArgs e)
      {
         int col = gvTable.CurrentCell.ColumnIndex;
         var date = FindDate(col);
         if (date != null)
         {
            int groupId = groupFilter_.Type != GroupFilterItemType.ADHServices ? groupFilter_.Id : 0;
            var frm = new UI.DayOfVisits(date.Value.Date, clientList_, groupId);
            frm.ChangeVisit += new ChangeVisitEvent(frm_ChangeVisit);
            frm.ShowDialog();

            // The dialog's edits only redraw rows through frm_ChangeVisit, so the sums are
            // recalculated once it closes.
            DisplayStatistic();
         }
      }

      private void button6_Click(object sender, EventArgs e)
      {
         int col = gvTable.CurrentCell.ColumnIndex;
         var date = FindDate(col);
         if (date != null)
         {
            RemoteUserFacade.OpenAbsentLetterList(date.Value.Date, "ADH");
         }
      }

      private void button7_Click(object sender, EventArgs e)
      {
         int col = gvTable.CurrentCell.ColumnIndex;
         var date = FindDate(col);
         if (date != null)
         {
            var ids = clientList_.Select(x => x.ClientId).ToList();
            var clients = Client.GetList(ids, false);
            var report = new UI.Reports.CancelTransportationReport(clientList_, visitList_, date.Value.Date);
            report.Preview();
         }
      }

      private void chkAllClients_CheckedChanged(object sender, EventArgs e)
      {
         if (blockSignals_) return;
         // LoadClients keeps the client cache, so toggling only fetches clients not yet held.
         RefreshAll(true);
      }

      private void layout_Paint(object sender, PaintEventArgs e)
      {

      }

      private void gvTable_KeyPress(object sender, KeyPressEventArgs e)
      {
         // In cancellation mode a key typed on a day cell with an existing visit picks the reason
         // whose code is the upper-cased key, e.g. b finds B, and applies it at once.
         if (ActionType == "CANCEL")
         {
            int col = gvTable.CurrentCell.ColumnIndex;
            int r = gvTable.CurrentCell.RowIndex;
            DateTime? dt = FindDate(col);
            // Unlike a double-click, typing never creates a visit.
            if (dt != null && r < clientList_.Count)
            {
               int clientId = clientList_[r].ClientId;
               var v = visitList_.FirstOrDefault(x => x.Date == dt && x.ClientId == clientId);
               if (v != null)
               {
                  var cr = CancelReason.Find(e.KeyChar.ToString().ToUpper());
                  if (cr != null)
                  {
                     cobCancel.SelectedItem = cr;
                     SetCanceledVisit(dt.Value.Date, clientId, v, cr);
                  }
               }
            }
         }
      }

      private void button8_Click(object sender, EventArgs e)
      {
      }

      private void button10_Click(object sender, EventArgs e)
      {
         int col = gvTable.CurrentCell.ColumnIndex;
         var date = FindDate(col);
         if (date != null)
         {
            var report = new Reports.CancelTransportationReport(clientList_, visitList_, date.Value.Date);
            report.Preview();
         }
      }
      private void gvTable_RowLeave(object sender, DataGridViewCellEventArgs e)
      {
         if (blockSignals_) return;
         int r = e.RowIndex;
         foreach (string name in new string[] { "FirstName", "LastName" })
         {
            // Resets the name cells of the row being left; RowEnter highlights those of the new
            // row.
            gvTable.Rows[r].Cells[name].Style.BackColor = SystemColors.Window;
            gvTable.Rows[r].Cells[name].Style.ForeColor = SystemColors.WindowText;
         }
      }

      private void gvTable_RowEnter(object sender, DataGridViewCellEventArgs e)
      {
         if (blockSignals_) return;
         int r = e.RowIndex;
         foreach (string name in new string[]{"FirstName", "LastName"})
         {
            gvTable.Rows[r].Cells[name].Style.BackColor = SystemColors.Highlight;
            gvTable.Rows[r].Cells[name].Style.ForeColor = SystemColors.HighlightText;
         }
      }

      private void button8_Click_1(object sender, EventArgs e)
      {
         int col = gvTable.CurrentCell.ColumnIndex;
         var date = FindDate(col);
         if (date != null)
         {
            var frm = new DayCare.TransportReportForm(date.Value.Date, visitList_);
            frm.ShowDialog();
         }
      }

      private void attendanceToolStripMenuItem_Click(object sender, EventArgs e)
      {
         PrintAttendance(true);
      }

      private void cobGroups_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (blockSignals_) return;
         RefreshAll(true);
      }

      private void attendanceByGroupProgramFilterToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // Builds a client set apart from the grid: every client the user may see, narrowed by the
         // chosen groups (none chosen keeps all) and by activity unless AllClients is checked,
         // with visits loaded afresh; clientList_ and visitList_ stay untouched.
         var filter = new ClientSetFilter();
         AttendanceFilterForm frm = new AttendanceFilterForm(filter);

         if(frm.ShowDialog() == DialogResult.OK)
         {
            if(adhActivities_ == null)
            {
               adhActivities_ = ADHClientActivityFacade.GetAll();
            }
            var activeClientIds = ADHClientActivityFacade.GetActiveClientIds(adhActivities_, from_, to_);

            var clients = ADHClientInfoFacade.GetAllClientsExcept(new List<int> { }, UserGroupIds());
            if(filter != null && filter.GroupIds.Any())
            {
               clients.RemoveAll(c => !filter.GroupIds.Contains((uint)c.GroupId));
            }

            if (!chkAllClients.Checked)
            {
               clients.RemoveAll(c => !activeClientIds.Contains(c.ClientId));
            }

            ADHClientInfoFacade.LoadActivities(clients, adhActivities_);
            ADHClientInfoFacade.LoadOperations(clients);

            var visitList = Visit.LoadList(from_, to_, CMN.Adapt.Open, clients.Select(x => x.ClientId).ToList());

            var report = new UI.Reports.AttendanceReport(from_.Year, from_.Month, clients, visitList, filter.ProgramIds);
            report.Preview();
         }
      }

      private void previousMonthToolStripMenuItem_Click(object sender, EventArgs e)
      {
         blockSignals_ = true;
         // Moves back one month from from_ and ends the range the day before the next month
         // starts: from_ 3/15 gives 2/15 to 3/14, and from_ 3/1 gives 2/1 to the last day of
         // February.
         var from = from_.AddMonths(-1);
         var to = from.AddMonths(1).AddDays(-1);

         MakeMonth(from, to);
         RefreshAll(true);
         // RefreshAll has already cleared the flag by the time it returns.
         blockSignals_ = false;
      }

      private void nextMonthToolStripMenuItem_Click(object sender, EventArgs e)
      {
         blockSignals_ = true;
         // Same shift forward: from_ 3/1 gives 4/1 to 4/30.
         var from = from_.AddMonths(1);
         var to = from.AddMonths(1).AddDays(-1);

         MakeMonth(from, to);
         RefreshAll(true);
         blockSignals_ = false;
      }

      private void gvTable_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
      {
         if (e.RowIndex >= 0)
         {
            var c = gvTable.Columns[e.ColumnIndex];
            if(c.Name.StartsWith("day"))
            {
               // Lets the grid paint the cell normally first, then draws the red edge marks on
               // top.
               e.Paint(e.CellBounds, DataGridViewPaintParts.All);

               // The day number comes from the column name: day12 gives 12, which GetCell takes as
               // the day's position in the range.
               int nDay = Convert.ToInt32(c.Name.Substring(3));
               var ci = (gvTable.Rows[e.RowIndex].DataBoundItem as ADHAttendanceRow).GetCell(nDay);
               
               // A 2-pixel red bar on the left edge when the cell info asks for it.
               if(ci.LeftLine)
               {
                  Rectangle rLeft = new Rectangle(e.CellBounds.Location, e.CellBounds.Size);
                  rLeft.Width = 2;
                  e.Graphics.FillRectangle(Brushes.Red, rLeft);
               }
               if (ci.RightLine)
               {
                  Rectangle rRight = new Rectangle(e.CellBounds.Location, e.CellBounds.Size);
                  rRight.X = rRight.Right - 2;
                  e.Graphics.FillRectangle(Brushes.Red, rRight);
               }
               // Handled stops the grid from painting over the marks.
               e.Handled = true;
            }
         }
      }

      private void gvTable_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
      {
         if(e.RowIndex >= 0)
         {
            var c = gvTable.Columns[e.ColumnIndex];
            var row = gvTable.Rows[e.RowIndex].DataBoundItem as ADHAttendanceRow;
            if (c.Name.StartsWith("day"))
            {
               e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               int nDay = Convert.ToInt32(c.Name.Substring(3));

               var ci = row.GetCell(nDay);
               // Day cell text and colours come from the bound row, not from a stored cell value.
               e.Value = ci.Value;
               e.CellStyle.BackColor = ci.BackColor;
               e.CellStyle.ForeColor = ci.ForeColor;
            }
            else if(c.Name == "cLabel")
            {
               // The label cell turns red with white text when the row has no follow-up.
               e.CellStyle.BackColor = row.HasFollowUp ? Color.White : Color.Red;
               e.CellStyle.ForeColor = row.HasFollowUp ? Color.Black : Color.White;
            }
            else if(c.Name == "Total")
            {
               // Total and Allow are taken from the bound row on each format pass, so they follow
               // Refresh without rebinding.
               e.Value = row.Total;
            }
            else if(c.Name == "Allow")
            {
               e.Value = row.Allow;
            }
         }
      }

      private void attendanceForSoutheastransToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // Same client selection as the group and program report, sent to a different report.
         var filter = new ClientSetFilter();
         AttendanceFilterForm frm = new AttendanceFilterForm(filter);

         if (frm.ShowDialog() == DialogResult.OK)
         {
            if (adhActivities_ == null)
            {
               adhActivities_ = ADHClientActivityFacade.GetAll();
            }
            var activeClientIds = ADHClientActivityFacade.GetActiveClientIds(adhActivities_, from_, to_);

            var clients = ADHClientInfoFacade.GetAllClientsExcept(new List<int> { }, UserGroupIds());
            if (filter != null && filter.GroupIds.Any())
            {
               clients.RemoveAll(c => !filter.GroupIds.Contains((uint)c.GroupId));
            }

            if (!chkAllClients.Checked)
            {
               clients.RemoveAll(c => !activeClientIds.Contains(c.ClientId));
            }

            ADHClientInfoFacade.LoadActivities(clients, adhActivities_);
            ADHClientInfoFacade.LoadOperations(clients);

            var visitList = Visit.LoadList(from_, to_, CMN.Adapt.Open, clients.Select(x => x.ClientId).ToList());

            var report = new UI.Reports.AttendanceSoutheastrans(from_.Year, from_.Month, clients, visitList, filter.ProgramIds);
            report.Preview();
         }
      }

      private void button9_Click(object sender, EventArgs e)
      {
         // Opens the SOF list with the application's SOF service; the designer wires button9 to
         // button9_Click_1, which does the same.
         var frm = new SOFListForm(ADH.ADHApplicationService.SOFService);
         frm.ShowDialog();
      }

      private void button9_Click_1(object sender, EventArgs e)
      {
         var frm = new SOFListForm(ADH.ADHApplicationService.SOFService);
         frm.ShowDialog();
      }

      private void attendanceForKitchenToolStripMenuItem_Click(object sender, EventArgs e)
      {
         PrintAttendance(true, true);
      }

      private void shiftStatisticToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // Uses the clients and visits currently shown.
         var report = new UI.Reports.VisitShiftReport(from_.Year, from_.Month, clientList_, visitList_);
         report.Preview();
      }

      /// <summary>
      /// Text and colours of one day cell, the value type of cells_.
      /// </summary>
      private struct CellInfo
      {
         public string Text;
         public Color  Fore;
         public Color  Back;
      }
   }
}
