/*
 * Loads one exchange's trading calendar from three DataTables and builds a list of dated sessions
 * in the exchange's time zone. The constructor finds the exchange row and reads its session
 * definitions. The definition with the earliest start time becomes the default, and its time zone
 * is used for the whole exchange. The constructor then loads holiday ranges and walks forward day
 * by day from today, adding one Session per definition on each non-holiday day until the count
 * exceeds Setup.DefaultSessionCount. It sorts the sessions by local start and picks the current
 * one. Afterwards IsHoliday, GetSession and the holiday getters only read this state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace obmeno {
    public class MTSExchange
    {
        private string _code;
        private DataRow _exchange_tbl_data;
        private List<SessionDef> _sessionDef;
        private List<Session> _sessions;
        /// <summary>
        /// Holiday ranges keyed by start date, with the end date as value, both as exchange-local
        /// dates; a range inside an existing one is not stored.
        /// </summary>
        private Dictionary<DateTime, DateTime> _holidays;
        private HashSet<DayOfWeek> _holiday_dayOfWeek;
        /// <summary>
        /// Time zone of the default session, used by every local/UTC conversion in the exchange's
        /// own methods, so it must be set before IsHoliday or AddSessionSet run.
        /// </summary>
        private TimeZoneInfo _tzInfo;
        private SessionDef _defaultSession;
        private Session _currentSession;

        public string Code { get { return _code; } }

        public DataRow DbEntry { get { return _exchange_tbl_data; } }
        public Session CurrentSession { get { return _currentSession; } }

        public MTSExchange(string a_code, DataTable a_exchanges, DataTable a_sessions, DataTable a_holiday)
        {
            _sessionDef = new List<SessionDef>();
            _sessions = new List<Session>();
            _holidays = new Dictionary<DateTime, DateTime>();
            _holiday_dayOfWeek = new HashSet<DayOfWeek>();
            _tzInfo = null;

            // The first row whose exchange_code matches is used; later rows with the same code are
            // ignored.
            foreach (DataRow dr in a_exchanges.Rows)
            {
                if (Convert.ToString(dr["exchange_code"]) == a_code)
                {
                    _code = a_code;
                    _exchange_tbl_data = dr;
                    break;
                }
            }

            if (_exchange_tbl_data == null)
                throw new Exception("invalid exchange code '" + a_code + "'");

            foreach (DataRow dr in a_sessions.Rows)
            {
                if (Convert.ToString(dr["exchange_code"]) != a_code)
                    continue;

                SessionDef def = new SessionDef(
                    Convert.ToString(dr["name"]),
                    Convert.ToString(dr["start_time"]),
                    Convert.ToString(dr["end_time"]),
                    Convert.ToString(dr["timezone_name"]),
                    Convert.ToString(dr["allow_trade"])
                );

                _sessionDef.Add(def);
            }

            // Sorts the definitions by start time and takes the earliest as default; with no
            // session rows for this code none is set and the next check throws.
            MassageSessionDef();

            if (_defaultSession == null)
                throw new Exception("Oh well.. no default session");

            DateTime l_utc = DateTime.UtcNow;
            // Assigned here because IsHoliday, called just below, converts with it.
            _tzInfo = _defaultSession.TzInfo;

            DateTime l_tz_now = TimeZoneInfo.ConvertTimeFromUtc(l_utc, _tzInfo);

            foreach (DataRow dr in a_holiday.Rows)
            {
                if (Convert.ToString(dr["exchange_code"]) != a_code)
                    continue;
                DateTime dt_start = Convert.ToDateTime(dr["start_date"]).Date;
                DateTime dt_end = Convert.ToDateTime(dr["end_date"]).Date;

                // The weekday of the start date is recorded for each holiday row of this exchange;
                // GetHolidayDayOfWeek returns this set.
                if ((DayOfWeek)Enum.Parse(typeof(DayOfWeek), dt_start.DayOfWeek.ToString()) == dt_start.DayOfWeek)
                    _holiday_dayOfWeek.Add(dt_start.DayOfWeek);

                // A range lying wholly inside a stored one is dropped. Two rows with the same
                // start date where the second is not inside the first make Add throw
                // ArgumentException.
                if (_holidays.Any(kv => kv.Key <= dt_start && kv.Value >= dt_end))
                    continue;

                _holidays.Add(dt_start, dt_end);
            }

            // Noon of the exchange's own day, in UTC: stepped by whole days it falls on each local
            // day in turn, as IsHoliday and AddSessionSet read it in the exchange time zone.
            DateTime l_day = TimeZoneInfo.ConvertTimeToUtc(l_tz_now.Date.AddHours(12), _tzInfo);

            // On a trading day, today's sessions are added from the current instant, so the first
            // one (the earliest definition) becomes current. The loop below starts again at today,
            // but AddSessionSet skips sessions already present.
            if (IsHoliday(l_utc) == false)
            {
                AddSessionSet(l_utc);
                Session l_current_session = _sessions.First();
                _currentSession = l_current_session;
                while (true)
                {
                    if (IsHoliday(l_day) == false)
                        AddSessionSet(l_day);

                    l_day = l_day.AddDays(1);

                    // This cap is checked before the break, so a DefaultSessionCount of 1000 or
                    // more ends in this exception.
                    if (_sessions.Count > 1000)
                        throw new Exception("oh noes! way too many days");

                    // With two definitions and DefaultSessionCount 10 the count goes 2, 4, … 12,
                    // so six trading days are loaded; holiday days add nothing.
                    if (_sessions.Count > Setup.DefaultSessionCount)
                        break;
                }
            }
            else
            {
                while (true)
                {
                    if (IsHoliday(l_day) == false)
                    {
                        AddSessionSet(l_day);
                        // Reassigned on each trading day added, but First always returns the
                        // earliest definition's session on the first trading day after today.
                        Session l_current_session = _sessions.First();
                        _currentSession = l_current_session;
                    }

                    l_day = l_day.AddDays(1);

                    if (_sessions.Count > 1000)
                        throw new Exception("oh noes! way too many days");

                    if (_sessions.Count > Setup.DefaultSessionCount)
                        break;
                }
            }

            if (_sessions.Count < 1)
                throw new Exception("no more holiday message. bye");

            // Sessions are appended day by day in definition order; sorting by local start puts
            // them in time order for the index walk below.
            _sessions.Sort((x, y) => x.Start.CompareTo(y.Start));

            // While the current session has ended the next session in start order becomes
            // current, so every session of today that has ended is passed over; a session of a
            // later day is kept. Throws if the current session is the last one.
            while (l_tz_now > _currentSession.End && l_tz_now > _currentSession.Start)
            {
                int l_pointer = _sessions.IndexOf(_currentSession);
                _currentSession = _sessions[l_pointer + 1];
            }
        }

        /// <summary>
        /// The argument must be non-null and in UTC. A date in a holiday range, or a Saturday or
        /// Sunday, is a holiday.
        /// </summary>
        public bool IsHoliday(DateTime? a_utc)
        {
            // The cast sits outside the try, so a null argument throws InvalidOperationException
            // to the caller and never reaches the catch blocks.
            DateTime l_utc = (DateTime)a_utc;
            DateTime l_tz_now = TimeZoneInfo.ConvertTimeFromUtc(l_utc, _tzInfo);
            KeyValuePair<DateTime, DateTime> l_holiday;

            try
            {
                // When no range matches, FirstOrDefault gives a pair of DateTime.MinValue, so the
                // range test is repeated on the result before it counts.
                l_holiday = _holidays.FirstOrDefault(kv => kv.Key <= l_tz_now.Date && kv.Value >= l_tz_now.Date);

                if (l_holiday.Key <= l_tz_now.Date && l_holiday.Value >= l_tz_now.Date)
                    return true;
                else if (l_tz_now.Date.IsWeekend())
                {
                    return true;
                }
                else
                    return false;
            }
            catch (InvalidOperationException iOException)
            {
                return false;
            }
            catch (Exception ex)
            {
                MasterEngineTradingSystem.Write(ex.ToMiniString());
                return true;
            }
        }

        /// <summary>
        /// Returns only the start date of each stored range; end dates are not included.
        /// </summary>
        public List<DateTime> GetHoliday()
        {
            var l_holidays = from h in _holidays
                             select h.Key;

            return l_holidays.ToList();
        }

        public List<DayOfWeek> GetHolidayDayOfWeek()
        {
            return _holiday_dayOfWeek.ToList();
        }

        /// <summary>
        /// Matches on UTC bounds, inclusive at both ends, and returns the first session in list
        /// order containing the instant, or null when none does.
        /// </summary>
        public Session GetSession(DateTime a_utc)
        {
            DateTime l_tz_now = TimeZoneInfo.ConvertTimeFromUtc(a_utc, _tzInfo);
            foreach (Session s in _sessions)
            {
                if (s.UtcStart <= a_utc && s.UtcEnd >= a_utc)
                    return s;
            }
            return null;
        }

        public override string ToString()
        {
            return string.Format("{0}", _code);
        }

        private void MassageSessionDef()
        {
            _sessionDef.Sort((x, y) => x.StartTime.CompareTo(y.StartTime));
            if (_sessionDef.Count > 0)
                _defaultSession = _sessionDef[0];
            return;
        }

        /// <summary>
        /// Adds one session per definition on the exchange-local date of the given instant. A
        /// session with the same local start and end is skipped, so a second call for the same day
        /// adds nothing.
        /// </summary>
        private void AddSessionSet(DateTime a_utc)
        {
            DateTime l_tz_now = TimeZoneInfo.ConvertTimeFromUtc(a_utc, _tzInfo);

            foreach (SessionDef def in _sessionDef)
            {
                if (_sessions.Any(s => s.Start == l_tz_now.Date.Add(def.StartTime) && s.End == l_tz_now.Date.Add(def.EndTime)))
                    continue;

                Session s = new Session(def, l_tz_now.Date);
                _sessions.Add(s);
            }
        }

        /// <summary>
        /// Names that do not parse are ignored; this TryParse overload is case-sensitive.
        /// </summary>
        private void AddHolidayDayOfWeek(string a_dayOfWeek)
        {
            var validDate = Enum.TryParse<DayOfWeek>(value: a_dayOfWeek, out var dayOfWeek);

            if (validDate)
                _holiday_dayOfWeek.Add(dayOfWeek);
        }

        /// <summary>
        /// Prints every session. On a holiday it makes the first session dated today (local)
        /// current; otherwise it uses the session containing the current UTC instant, which can be
        /// null.
        /// </summary>
        private void Tester()
        {
            DateTime l_tz_now = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, _tzInfo);

            foreach (Session session in _sessions)
                MTSFeed.DebugPrint(session.ToString());

            if (IsHoliday(DateTime.UtcNow))
            {
                foreach (Session ses in _sessions)
                {
                    if (ses.Start.Date == l_tz_now.Date)
                    {
                        _currentSession = ses;
                        return;
                    }
                }
            }

            _currentSession = GetSession(DateTime.UtcNow);
        }

        /// <summary>
        /// Template for a daily session: local start and end times of day, time zone, and whether
        /// trading is allowed.
        /// </summary>
        public class SessionDef
        {
            public string Code;
            public TimeSpan StartTime;
            public TimeSpan EndTime;
            public TimeZoneInfo TzInfo;
            public bool AllowTrade;

            public SessionDef(
                string a_code,
                string a_start_time,
                string a_end_time,
                string a_tz_id,
                string a_allow_trade
            )
            {
                Code = a_code;
                // TimeSpan.Parse throws FormatException on text it cannot read.
                // FindSystemTimeZoneById throws when the id is unknown on this machine, and
                // Convert.ToBoolean accepts only true/false text in any case.
                StartTime = TimeSpan.Parse(a_start_time);
                EndTime = TimeSpan.Parse(a_end_time);
                TzInfo = TimeZoneInfo.FindSystemTimeZoneById(a_tz_id);
                AllowTrade = Convert.ToBoolean(a_allow_trade);
            }

            public SessionDef(string a_code, TimeSpan a_start_time, TimeSpan a_end_time, TimeZoneInfo a_tzInfo, bool a_allow_trade)
            {
                Code = a_code;
                StartTime = a_start_time;
                EndTime = a_end_time;
                TzInfo = a_tzInfo;
                AllowTrade = a_allow_trade;
            }

            public override string ToString()
            {
                return string.Format("{0}", Code);
            }
        }

        /// <summary>
        /// One dated occurrence of a definition: Start and End are exchange-local, while UtcStart
        /// and UtcEnd are the same instants converted with the definition's time zone.
        /// </summary>
        public class Session
        {
            public string Code { get { return Definition.Code; } }
            public TimeZoneInfo TzInfo { get { return Definition.TzInfo; } }
            public bool AllowTrade { get { return Definition.AllowTrade; } }

            public DateTime Start;
            public DateTime End;
            public DateTime UtcStart;
            public DateTime UtcEnd;

            private SessionDef Definition;

            /// <summary>
            /// The date argument is used as a local date; the UTC times come from the definition's
            /// time zone.
            /// </summary>
            public Session(SessionDef a_def, DateTime a_utc)
            {
                Definition = a_def;

                DateTime l_tz_now = a_utc;
                // End uses the same date as Start, so an EndTime earlier than StartTime gives an
                // End before Start.
                Start = l_tz_now.Date.Add(a_def.StartTime);
                End = l_tz_now.Date.Add(a_def.EndTime);

                // ConvertTimeToUtc throws ArgumentException for a local time that falls in a
                // daylight-saving gap.
                UtcStart = TimeZoneInfo.ConvertTimeToUtc(Start, a_def.TzInfo);
                UtcEnd = TimeZoneInfo.ConvertTimeToUtc(End, a_def.TzInfo);
            }

            /// <summary>
            /// Used by CreateSessions; UTC times come from the definition's own time zone, as in
            /// the public constructor.
            /// </summary>
            private Session(SessionDef a_def, DateTime a_start, DateTime a_end)
            {
                Definition = a_def;
                Start = a_start;
                End = a_end;
                UtcStart = TimeZoneInfo.ConvertTimeToUtc(a_start, a_def.TzInfo);
                UtcEnd = TimeZoneInfo.ConvertTimeToUtc(a_end, a_def.TzInfo);
            }

            /// <summary>
            /// Builds a_days sessions of this definition from this session's own date, skipping
            /// days that start on Saturday or Sunday. From a Friday with a_days 3 it gives Friday,
            /// Monday and Tuesday; zero or negative a_days returns an empty list.
            /// </summary>
            public List<Session> CreateSessions(int a_days)
            {
                List<Session> l_res = new List<Session>();

                // These are local times, converted to UTC in the private constructor; start and
                // end dates come separately from Start and End.
                DateTime l_utc_start = Start.Date.Add(Definition.StartTime);
                DateTime l_utc_end = End.Date.Add(Definition.EndTime);

                while (l_res.Count < a_days)
                {
                    if (l_utc_start.DayOfWeek != DayOfWeek.Saturday && l_utc_start.DayOfWeek != DayOfWeek.Sunday)
                        l_res.Add(new Session(Definition, l_utc_start, l_utc_end));

                    l_utc_start = l_utc_start.AddDays(1);
                    l_utc_end = l_utc_end.AddDays(1);
                }
                return l_res;
            }

            public override string ToString()
            {
                return string.Format("{0} [{1} - {2} (local), {3} - {4} (utc)]", Code, Start, End, UtcStart, UtcEnd);
            }
        }
    }
}
