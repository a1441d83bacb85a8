// Stand-in for the game's server: a plain HTTP server answering the paths the game's Server/Services and LoginService call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameServer
{
    class Player
    {
        public long Dbid;
        public string Playerid;
        public JObject Data;
        public string LastSpinDay;
        public List<long> Friends = new List<long>();
        public Dictionary<long, string> GiftSentDay = new Dictionary<long, string>();

        public string Name => (string)Data["Name"];
        public int Level => (int?)Data["Level"] ?? 1;
        public long Pokal => (long?)Data["Pokal"] ?? 0;
    }

    class Message
    {
        public long Messageid;
        public long Touserid;
        public long Fromuserid;
        public string Fromusername;
        public string Title;
        public string Text;
        public bool Isgift;
        public string Gifttype;
        public int Giftamount;
        public bool Global;
        public HashSet<long> ClaimedBy = new HashSet<long>();
        public bool Readed;
        public long Sendtime;
    }

    class ApiError : Exception
    {
        public int Status;
        public ApiError(int status, string message) : base(message) { Status = status; }
    }

    class Server
    {
        // the game's SecretString.secret, with which it signs the loadmessages path
        const string Secret = "chestsimulator";
        const int MaxFriends = 50;
        const int GiftAmount = 25;
        const long TournamentId = 1;
        const int JoinCost = 10;

        public bool Maintenance;
        public int TournamentCard;
        public long TournamentStart;
        public long TournamentEnd;

        readonly Dictionary<long, Player> players = new Dictionary<long, Player>();
        readonly List<Message> messages = new List<Message>();
        readonly List<long> memberOrder = new List<long>();
        readonly Dictionary<long, int> memberCards = new Dictionary<long, int>();
        long nextMessageId = 1;

        static long Now => DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        static string Today => DateTime.UtcNow.ToString("yyyy-MM-dd");

        public object Handle(string method, string[] p, JObject entity)
        {
            if (method == "GET" && p.Length == 5 && p[1] == "Messages" && p[2] == "loadmessages")
            {
                return LoadMessages(GetPlayer(p[3]), p[4]);
            }
            string route = method + " " + string.Join("/", p.Select(s => long.TryParse(s, out _) ? "#" : s));
            switch (route)
            {
                case "GET maintenance": return new { isMaintenance = Maintenance };
                case "GET v1/time": return new { Servertime = Now };
                case "POST v1/Player/login": return Login((JObject)entity["Player"]);
                case "GET v1/Friend/myfriends/#": return Friends(GetPlayer(p[3]));
                case "POST v1/Friend/addfriend": return AddFriend(GetPlayer((long)entity["Userid"]), (string)entity["Friendid"]);
                case "POST v1/Friend/deletefriend": DeleteFriend(GetPlayer((long)entity["Userid"]), (long)entity["Friendid"]); return null;
                case "POST v1/Friend/sendgift": return SendGift(GetPlayer((long)entity["Userid"]), (long)entity["Friendid"]);
                case "GET v1/Messages/getnewmessagecount/#/#": return new { Count = messages.Count(m => m.Global ? m.Messageid > long.Parse(p[4]) : m.Touserid == GetPlayer(p[3]).Dbid && !m.Readed) };
                case "POST v1/Messages/claimgift": return ClaimGift((long)entity["Userid"], (long)entity["Fromuserid"], (long)entity["Messageid"]);
                case "POST v1/Messages/deletemessage": return new { Success = messages.RemoveAll(m => m.Messageid == (long)entity["Messageid"] && m.Touserid == (long)entity["Userid"]) > 0 };
                case "POST v1/Messages/setmessagereaded/#": GetMessage(long.Parse(p[3])).Readed = true; return null;
                case "GET v1/DailySpinner/IsDailyFreeSpinnAvailable/#": return new { Canspin = GetPlayer(p[3]).LastSpinDay != Today };
                case "GET v1/DailySpinner/useDailyFreeSpinn/#": return UseSpin(GetPlayer(p[3]));
                case "GET v1/Tournament/#": return Tournament(GetPlayer(p[2]));
                case "GET v1/Tournament/#/join/#": return JoinTournament(long.Parse(p[2]), GetPlayer(p[4]));
                case "POST v1/Tournament/card/send": return SendCards(GetPlayer((long)entity["Userid"]), (long)entity["Tournamentid"], (int)entity["Cardid"], (int)entity["Count"]);
            }
            throw new ApiError(404, "Unknown path " + string.Join("/", p));
        }

        Player GetPlayer(string id)
        {
            return GetPlayer(long.Parse(id));
        }

        Player GetPlayer(long id)
        {
            if (!players.TryGetValue(id, out var player))
            {
                throw new ApiError(404, "No player " + id);
            }
            return player;
        }

        Message GetMessage(long id)
        {
            var message = messages.FirstOrDefault(m => m.Messageid == id);
            if (message == null)
            {
                throw new ApiError(404, "No message " + id);
            }
            return message;
        }

        object Login(JObject data)
        {
            string playerid = (string)data?["Playerid"];
            if (string.IsNullOrEmpty(playerid))
            {
                throw new ApiError(400, "Player without id");
            }
            var player = players.Values.FirstOrDefault(x => x.Playerid == playerid);
            if (player == null)
            {
                player = new Player { Dbid = players.Count + 1, Playerid = playerid };
                players[player.Dbid] = player;
            }
            player.Data = data;
            return new { Playerid = player.Dbid };
        }

        object Friends(Player me)
        {
            return new { Friends = me.Friends.Select(f => FriendDto(me, players[f])).ToList() };
        }

        object FriendDto(Player me, Player friend)
        {
            return new
            {
                Playerid = friend.Dbid,
                friend.Name,
                friend.Level,
                Trophies = friend.Pokal,
                Prestige = 0,
                SendedGift = me.GiftSentDay.TryGetValue(friend.Dbid, out var sent) && sent == Today,
                RecievedGift = friend.GiftSentDay.TryGetValue(me.Dbid, out var got) && got == Today
            };
        }

        // response codes as the game's ResponseCodeTranslation reads them: 10 added, 30 already friends, 50 no such player, 100 too many friends
        object AddFriend(Player me, string friendid)
        {
            int code;
            Player friend = null;
            if (!long.TryParse(friendid, out var id) || id == me.Dbid || !players.TryGetValue(id, out friend))
                code = 50;
            else if (me.Friends.Contains(id))
                code = 30;
            else if (me.Friends.Count >= MaxFriends || friend.Friends.Count >= MaxFriends)
                code = 100;
            else
            {
                me.Friends.Add(friend.Dbid);
                friend.Friends.Add(me.Dbid);
                code = 10;
            }
            return new { Success = code == 10, Response = code, AddedFriend = code == 10 ? FriendDto(me, friend) : null };
        }

        void DeleteFriend(Player me, long friendid)
        {
            if (!me.Friends.Remove(friendid))
            {
                throw new ApiError(400, "Not friends");
            }
            GetPlayer(friendid).Friends.Remove(me.Dbid);
        }

        // 10 not friends, 30 already sent today, 50 sent
        object SendGift(Player me, long friendid)
        {
            int code;
            if (!me.Friends.Contains(friendid))
                code = 10;
            else if (me.GiftSentDay.TryGetValue(friendid, out var day) && day == Today)
                code = 30;
            else
            {
                me.GiftSentDay[friendid] = Today;
                messages.Add(new Message
                {
                    Messageid = nextMessageId++,
                    Touserid = friendid,
                    Fromuserid = me.Dbid,
                    Fromusername = me.Name,
                    Title = "Gift",
                    Text = me.Name + " sent you " + GiftAmount + " gold",
                    Isgift = true,
                    Gifttype = "GOLD",
                    Giftamount = GiftAmount,
                    Sendtime = Now
                });
                code = 50;
            }
            return new { Success = code == 50, Response = code };
        }

        object LoadMessages(Player me, string hash)
        {
            if (hash != Md5(me.Dbid + Secret))
            {
                throw new ApiError(403, "Wrong signature");
            }
            return new
            {
                messages = messages.Where(m => m.Global || m.Touserid == me.Dbid).OrderByDescending(m => m.Messageid).Select(m => new
                {
                    m.Messageid, m.Fromuserid, m.Fromusername, m.Title, m.Text, m.Global, m.Readed,
                    m.Isgift, m.Gifttype, m.Giftamount, Claimed = m.ClaimedBy.Contains(me.Dbid), m.Sendtime
                }).ToList()
            };
        }

        object ClaimGift(long userid, long fromuserid, long messageid)
        {
            var message = GetMessage(messageid);
            if (!message.Global && message.Touserid != userid || message.Fromuserid != fromuserid || !message.Isgift)
            {
                throw new ApiError(400, "No gift " + messageid);
            }
            if (!message.ClaimedBy.Add(userid))
            {
                throw new ApiError(400, "Gift already claimed");
            }
            message.Readed = true;
            return new { Type = message.Gifttype, Amount = message.Giftamount };
        }

        // a message from the system for every player, given at start as <title>:<text>[:<GOLD|GEMS>:<amount>]
        public void AddGlobal(string option)
        {
            var s = option.Split(':');
            bool gift = s.Length > 2;
            messages.Add(new Message { Messageid = nextMessageId++, Global = true, Title = s[0], Text = s[1], Isgift = gift, Gifttype = gift ? s[2] : "GOLD", Giftamount = gift ? int.Parse(s[3]) : 0, Sendtime = Now });
        }

        object UseSpin(Player me)
        {
            bool canspin = me.LastSpinDay != Today;
            me.LastSpinDay = Today;
            return new { Canspin = canspin };
        }

        string TournamentState()
        {
            if (Now < TournamentStart) return "COMING";
            return Now < TournamentEnd ? "ACTIVE" : "ENDED";
        }

        // a member who joined before the game's player: a player of the server with a name, a level and the cards sent
        public void AddMember(string name, int level, int cards)
        {
            var player = new Player { Dbid = players.Count + 1, Playerid = "member-" + name, Data = new JObject { ["Name"] = name, ["Level"] = level } };
            players[player.Dbid] = player;
            memberOrder.Add(player.Dbid);
            memberCards[player.Dbid] = cards;
        }

        List<long> Ranking()
        {
            return memberOrder.OrderByDescending(id => memberCards[id]).ToList();
        }

        object Member(long id, List<long> ranking)
        {
            var player = players[id];
            return new
            {
                Playerid = id,
                player.Name,
                player.Level,
                Prestige = 0,
                TournementCount = memberCards[id],
                Rankingcount = ranking.IndexOf(id) + 1,
                RankingSafe = true
            };
        }

        object Tournament(Player me)
        {
            var ranking = Ranking();
            return new
            {
                Tournamentid = TournamentId,
                Version = 1,
                Tournamenttype = "CARD",
                TournamentState = TournamentState(),
                Tournamentdata = TournamentCard.ToString(),
                Start = TournamentStart,
                End = TournamentEnd,
                Currenttime = Now,
                Joincosttype = "GEMS",
                Joincost = JoinCost,
                Rewards = new
                {
                    Rewardtype = "GEMS",
                    Rewards = new[]
                    {
                        new { Groupid = 1, Fromrank = 1, Torank = 1, Reward = 100 },
                        new { Groupid = 2, Fromrank = 2, Torank = 3, Reward = 50 },
                        new { Groupid = 3, Fromrank = 4, Torank = 10, Reward = 20 }
                    }
                },
                Tournamentmember = ranking.Select(id => Member(id, ranking)).ToList(),
                MySelf = memberCards.ContainsKey(me.Dbid) ? Member(me.Dbid, ranking) : null
            };
        }

        // 10 ended, 20 error, 30 joined, 40 already joined
        object JoinTournament(long tournamentid, Player me)
        {
            int code;
            if (tournamentid != TournamentId)
                code = 20;
            else if (TournamentState() == "ENDED")
                code = 10;
            else if (memberCards.ContainsKey(me.Dbid))
                code = 40;
            else
            {
                memberOrder.Add(me.Dbid);
                memberCards[me.Dbid] = 0;
                code = 30;
            }
            return new { Success = code == 30, Response = code };
        }

        // 10 ended, 20 error, 30 sent
        object SendCards(Player me, long tournamentid, int cardid, int count)
        {
            int code;
            string state = TournamentState();
            if (state == "ENDED")
                code = 10;
            else if (tournamentid != TournamentId || state != "ACTIVE" || cardid != TournamentCard || count <= 0 || !memberCards.ContainsKey(me.Dbid))
                code = 20;
            else
            {
                memberCards[me.Dbid] += count;
                code = 30;
            }
            return new { Success = code == 30, Response = code };
        }

        static string Md5(string text)
        {
            return string.Concat(MD5.HashData(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }
    }

    static class Program
    {
        static string Option(string[] args, string name, string fallback)
        {
            int i = Array.IndexOf(args, name);
            return i >= 0 && i + 1 < args.Length ? args[i + 1] : fallback;
        }

        static void Main(string[] args)
        {
            string port = args.FirstOrDefault(a => int.TryParse(a, out _)) ?? Environment.GetEnvironmentVariable("GAME_SERVER_PORT") ?? "5080";
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var server = new Server
            {
                Maintenance = args.Contains("--maintenance"),
                TournamentCard = int.Parse(Option(args, "--card", "1")), // id 1: the first card of src/Resources/Cards.json
                TournamentStart = now + long.Parse(Option(args, "--tournament-starts-in", "0")),
            };
            server.TournamentEnd = server.TournamentStart + long.Parse(Option(args, "--tournament-length", (3 * 24 * 3600).ToString()));
            for (int i = 1; i < args.Length; i++) if (args[i - 1] == "--global") server.AddGlobal(args[i]);
            server.AddMember("Anna", 7, 40);
            server.AddMember("Ben", 5, 25);
            server.AddMember("Carla", 3, 8);
            server.AddMember("Dario", 2, 3);

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Game server stand-in on http://127.0.0.1:" + port + "/" + (server.Maintenance ? " (maintenance)" : ""));

            while (true)
            {
                var context = listener.GetContext();
                var request = context.Request;
                int status = 200;
                object envelope;
                try
                {
                    string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                    JObject entity = body.Length > 0 ? JObject.Parse(body)["Entity"] as JObject : null;
                    string[] path = request.Url.AbsolutePath.Trim('/').Split('/');
                    envelope = new { Entity = server.Handle(request.HttpMethod, path, entity), HasError = false, Error = (string)null };
                }
                catch (Exception e)
                {
                    status = e is ApiError api ? api.Status : 400;
                    envelope = new { Entity = (object)null, HasError = true, Error = e.Message };
                }
                Console.WriteLine(request.HttpMethod + " " + request.Url.AbsolutePath + " -> " + status);
                byte[] answer = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(envelope));
                try
                {
                    context.Response.StatusCode = status;
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                }
                catch (ObjectDisposedException)
                {
                    // HttpListener itself already answered (a POST without Content-Length)
                }
            }
        }
    }
}
