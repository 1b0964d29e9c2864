using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;

namespace DallaTo.Modules.SnowFall.Tests
{
    /// <summary>The started site (.ci/run, or bash stubs/start), at SNOWFALL_URL or the start's default address.</summary>
    public static class Site
    {
        private static readonly HttpClient Client = new HttpClient { BaseAddress = new Uri(Environment.GetEnvironmentVariable("SNOWFALL_URL") ?? "http://127.0.0.1:8080/") };
        private static int lastModuleId = new Random().Next(1000, 1 << 30);

        /// <summary>A module that no test, in this run or an earlier one against the same site, has saved.</summary>
        public static int NewModuleId()
        {
            return Interlocked.Increment(ref lastModuleId);
        }

        public static string Get(string path)
        {
            return Client.GetStringAsync(path).Result;
        }

        public static string SettingsPath(int moduleId)
        {
            return "Default.aspx?ctl=Module&ModuleId=" + moduleId;
        }

        /// <summary>Module moduleId's settings form, as Fields reads it.</summary>
        public static Dictionary<string, string> Form(int moduleId)
        {
            return Fields(Get(SettingsPath(moduleId)));
        }

        /// <summary>The values that the page's form would post: hidden fields, text boxes, checked boxes, the button and selected options.</summary>
        public static Dictionary<string, string> Fields(string html)
        {
            var fields = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(html, "<input ([^>]*)>"))
            {
                string attributes = input.Groups[1].Value;
                string name = Attribute(attributes, "name");
                if (name != null && (Attribute(attributes, "type") != "checkbox" || attributes.Contains("checked")))
                    fields[name] = Attribute(attributes, "value") ?? "on";
            }
            foreach (Match select in Regex.Matches(html, "<select name=\"([^\"]+)\".*?</select>", RegexOptions.Singleline))
                fields[select.Groups[1].Value] = Regex.Match(select.Value, "selected=\"selected\" value=\"([^\"]*)\"").Groups[1].Value;
            return fields;
        }

        /// <summary>Opens module moduleId's settings form, changes the given controls (null unchecks a box) and clicks Update; gives the page that answers.</summary>
        public static string Update(int moduleId, Dictionary<string, string> changes)
        {
            var fields = Form(moduleId);
            foreach (var change in changes)
            {
                if (change.Value == null) fields.Remove("Settings$" + change.Key);
                else fields["Settings$" + change.Key] = change.Value;
            }
            return Post(SettingsPath(moduleId), fields);
        }

        /// <summary>Posts the fields back to path, as a click on the page does; gives the page that answers.</summary>
        public static string Post(string path, Dictionary<string, string> fields)
        {
            var response = Client.PostAsync(path, new FormUrlEncodedContent(fields)).Result;
            return response.Content.ReadAsStringAsync().Result;
        }

        private static string Attribute(string attributes, string name)
        {
            Match match = Regex.Match(attributes, "\\b" + name + "=\"([^\"]*)\"");
            return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
        }
    }
}
