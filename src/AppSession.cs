/*
 * Keeps a mutable record of one run: the constructor gives every field a starting value so no list
 * is null, other code then changes the properties directly, and SetData swaps in whole result and
 * log lists while refreshing LastUpdate.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    public class AppSession
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string LastProcess { get; set; }
        public string SearchKeyword { get; set; }
        public string Category { get; set; }
        public int TargetLimit { get; set; }
        public bool IsDebug { get; set; }
        public bool IsLoadImage { get; set; }
        public int Page { get; set; }
        public int ScrollKe { get; set; }
        public bool IsProcessing { get; set; }
        public bool IsStopScroll { get; set; }
        public AppSettings Cfg { get; set; }
        public List<LeadTarget> Targets { get; set; }
        public List<Lead> Results { get; set; }
        public List<Log> Logs { get; set; }
        public List<string> ListIds { get; set; }
        public List<string> ListIdsStr { get; set; }
        public int JmlInsert { get; set; }
        public int JmlUpdate { get; set; }
        public int JmlIgnored { get; set; }
        public DateTime LastUpdate { get; set; }

        /// <summary>
        /// Every list starts empty and every counter starts at zero, so callers can add items and
        /// increment counts straight away; cfg is stored as given, without a null check.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            this.Code = code;
            this.Name = name;
            this.LastProcess = "";
            this.SearchKeyword = "";
            this.Category = "";
            // This is the only non-zero starting number, so callers wanting another limit must set
            // TargetLimit after construction.
            this.TargetLimit = 6;
            this.IsDebug = false;
            this.IsLoadImage = false;
            this.Page = 0;
            this.ScrollKe = 0;
            this.IsProcessing = false;
            this.IsStopScroll = false;
            this.Cfg = cfg;
            this.Targets = new List<LeadTarget>();
            this.Results = new List<Lead>();
            this.Logs = new List<Log>();
            this.ListIds = new List<string>();
            this.ListIdsStr = new List<string>();
            this.JmlInsert = 0;
            this.JmlUpdate = 0;
            this.JmlIgnored = 0;
            // UTC is used here and in SetData, so both writes of LastUpdate stay comparable;
            // convert it before showing local time.
            this.LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Stores the passed list references instead of copying their items, so later changes to
        /// those lists show up in the session; nulls are kept as given, and Targets, ListIds and
        /// the counters are left untouched.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            this.Results = results;
            this.Logs = logs;
            this.LastUpdate = DateTime.UtcNow;
        }
    }
}
