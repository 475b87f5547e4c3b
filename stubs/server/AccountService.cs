// Stands in for the account service the sign-in panel talks to through LoginCtroller, at the paths it
// names: get_verify.do sends a verification code (here: printed), doaction.do registers (flag 1) or
// sets a new password (flag 2) with that code, login_check.do logs in, login.do binds a third-party
// account, user_change.do takes the device's new current user. It keeps the codes it sent and each
// account's password hash (the MD5 the app sends). Answers are JSON as LoginCtroller reads them: the
// text holds "true" only on success; ErrorCode, DynamicKey, Access_token and Refresh_token are always
// there.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text.Json;
using System.Web;

namespace Server
{
    public class AccountService
    {
        // Refusals, as codes that UIRegisterPanel.Get_LoginMessage maps.
        private const string AccountExists = "10001";
        private const string WrongCode = "10004";
        private const string WrongPassword = "10005";
        private const string UnknownUser = "30006";

        private readonly object _lock = new object();
        private readonly Dictionary<string, string> _codes = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _accounts = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _thirdParty = new Dictionary<string, string>();

        /// <summary>
        /// The code last sent to the name and not yet used, or null: what its owner would read.
        /// </summary>
        public string CodeSentTo(string name)
        {
            lock (_lock)
            {
                return _codes.TryGetValue(name, out string code) ? code : null;
            }
        }

        /// <summary>
        /// The answer to a request on one of the service's paths, from its query and form fields;
        /// null for any other path.
        /// </summary>
        public string Answer(HttpListenerRequest request)
        {
            string path = request.Url.AbsolutePath;
            NameValueCollection fields = HttpUtility.ParseQueryString(request.Url.Query);
            using (StreamReader reader = new StreamReader(request.InputStream))
            {
                fields.Add(HttpUtility.ParseQueryString(reader.ReadToEnd()));
            }
            string name = fields["username"] ?? fields["formaluser"] ?? string.Empty;
            string hash = fields["password"];
            bool register = fields["flag"] == "1";
            string refused;
            lock (_lock)
            {
                switch (path.Substring(path.LastIndexOf('/') + 1))
                {
                    case "get_verify.do":
                        refused = name.Length == 0 || (!register && !_accounts.ContainsKey(name)) ? UnknownUser
                            : register && _accounts.ContainsKey(name) ? AccountExists : null;
                        if (refused == null)
                        {
                            _codes[name] = Random.Shared.Next(100000, 1000000).ToString();
                            Console.WriteLine("[account] code " + _codes[name] + " sent to " + name);
                        }
                        break;
                    case "doaction.do":
                        refused = fields["verify"] == null || CodeSentTo(name) != fields["verify"] ? WrongCode
                            : register && _accounts.ContainsKey(name) ? AccountExists
                            : !register && !_accounts.ContainsKey(name) ? UnknownUser : null;
                        if (refused == null)
                        {
                            _codes.Remove(name);
                            _accounts[name] = hash;
                        }
                        break;
                    case "login_check.do":
                        refused = !_accounts.ContainsKey(name) ? UnknownUser : _accounts[name] != hash ? WrongPassword : null;
                        break;
                    case "login.do":
                        // The first log-in binds the third-party account with its password.
                        refused = _thirdParty.TryAdd(name, hash) || _thirdParty[name] == hash ? null : WrongPassword;
                        break;
                    case "user_change.do":
                        refused = _accounts.ContainsKey(name) || _thirdParty.ContainsKey(name) ? null : UnknownUser;
                        break;
                    default:
                        return null;
                }
            }
            Console.WriteLine("[account] " + path + " " + name + ": " + (refused == null ? "ok" : "refused " + refused));
            return JsonSerializer.Serialize(new Dictionary<string, object>
            {
                ["Status"] = refused == null,
                ["ErrorCode"] = refused ?? "0",
                ["DynamicKey"] = refused == null ? Guid.NewGuid().ToString("N").Substring(0, 8) : string.Empty,
                ["Access_token"] = refused == null ? Guid.NewGuid().ToString("N") : string.Empty,
                ["Refresh_token"] = refused == null ? Guid.NewGuid().ToString("N") : string.Empty,
            });
        }
    }
}
