// Stand-in for the Mimeno back end, investment reads: holdings, history, returns, proposed trades, fees and the
// fund line-up, worked out from the member's executed trades (InvestmentHistory), the funds' prices (FundPrices)
// and the target portfolio kept per account.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace MimenoServer
{
    public sealed partial class MimenoServer
    {
        private IEnumerable<JsonObject> Funds => _seed["Funds"].AsArray().Select(f => f.AsObject());

        private JsonObject Fund(string id) => Find(_seed["Funds"].AsArray(), "FundId", id);

        private static JsonArray Nodes(IEnumerable<JsonNode> items) => new JsonArray(items.ToArray());

        // Dates in the query are written month-first (M/d/yyyy) whatever the device culture.
        private static DateTime QDate(string text) => DateTime.Parse(text, CultureInfo.InvariantCulture);

        // The last price on or before the date; a fund with no price list has its recent price.
        private decimal Price(string fundId, DateTime date) =>
            _seed["FundPrices"]?[fundId]?.AsObject().Where(p => Date(p.Key) <= date).OrderBy(p => Date(p.Key)).Select(p => (decimal?)(decimal)p.Value).LastOrDefault()
            ?? (decimal?)Fund(fundId)?["RecentPrice"] ?? 0m;

        private static IEnumerable<JsonObject> Executed(Call c, string account, DateTime from, DateTime to) => c.List("InvestmentHistory").Select(t => t.AsObject())
            .Where(t => t["InvestmentAccountId"]?.ToString() == account && Date(t["Date"]) >= from && Date(t["Date"]) <= to);

        private decimal Shares(Call c, string account, string fundId, DateTime date) =>
            Executed(c, account, DateTime.MinValue, date).Where(t => t["FundId"]?.ToString() == fundId).Sum(t => (decimal)t["Shares"]);

        private decimal Value(Call c, string account, DateTime date) =>
            Funds.Sum(f => Math.Round(Shares(c, account, f["FundId"].ToString(), date) * Price(f["FundId"].ToString(), date), 2));

        private decimal Amount(JsonObject trade) => Math.Round((decimal)trade["Shares"] * Price(trade["FundId"].ToString(), Date(trade["Date"])), 2);

        // Each fund of the line-up with the account's shares, their value and share of the whole, and its target percent.
        private List<JsonObject> Holdings(Call c, string account)
        {
            var total = Value(c, account, DateTime.Today);
            var target = c.Data["TargetPortfolio"]?[account];
            return Funds.Select(f =>
            {
                var fund = f.DeepClone().AsObject();
                var id = fund["FundId"].ToString();
                var shares = Shares(c, account, id, DateTime.Today);
                var amount = Math.Round(shares * Price(id, DateTime.Today), 2);
                fund["Shares"] = shares;
                fund["CurrentHoldingAmount"] = amount;
                fund["CurrentHoldingPercent"] = total == 0 ? 0 : Math.Round((double)(amount / total * 100), 2);
                fund["DesiredHoldingPercent"] = (double?)target?[id] ?? 0;
                return fund;
            }).ToList();
        }

        private static JsonObject Trade(JsonObject fund, decimal amount) => new JsonObject { ["FundId"] = fund["FundId"].ToString(), ["Amount"] = Math.Abs(amount), ["IsSell"] = amount < 0 };

        // Gain over the period less the money traded in: the modified return on what was invested.
        private (decimal Start, decimal End, decimal Gain, decimal Invested) Performance(Call c, string account, DateTime from, DateTime to)
        {
            var start = Value(c, account, from);
            var flows = Executed(c, account, from.AddTicks(1), to).Sum(Amount);
            var end = Value(c, account, to);
            return (start, end, end - start - flows, start + flows);
        }

        private decimal? Return(string fundId, int years)
        {
            var prices = _seed["FundPrices"]?[fundId]?.AsObject();
            var then = DateTime.Today.AddYears(-years);
            if (prices == null || prices.Count == 0 || then < prices.Min(p => Date(p.Key))) return null;
            return Math.Round((Price(fundId, DateTime.Today) / Price(fundId, then) - 1) * 100, 2);
        }

        private IResult ForAccount(Call c, string account, Func<string, IResult> handle) =>
            c.List("Accounts").Any(a => a["AccountId"]?.ToString() == account && a["Type"]?.ToString() == "Investment") ? handle(account) : Results.NotFound();

        private static void Keep(Call c, string name, string key, JsonNode value) => ((JsonObject)(c.Data[name] ??= new JsonObject()))[key] = value?.DeepClone();

        private void AddInvestmentRoutes()
        {
            const string I = "api/investments/";
            On("GET", I + "availablefundswithdetails", true, c => ForAccount(c, c.Q("investmentAccountId"), a => Json(new JsonObject { ["Funds"] = Nodes(Holdings(c, a)) })));
            On("GET", I + "targetportfolio", true, c => ForAccount(c, c.Q("investmentAccountId"), a =>
                Json(new JsonObject { ["Funds"] = Nodes(Holdings(c, a).Where(f => (double)f["DesiredHoldingPercent"] > 0)) })));
            On("POST", I + "targetportfolio", true, c => ForAccount(c, c.Body?["InvestmentAccountId"]?.ToString(), a =>
            {
                var funds = (c.Body["Funds"]?.AsArray() ?? new JsonArray()).Where(f => (double)f["DesiredHoldingPercent"] > 0).ToList();
                var ok = Math.Abs(funds.Sum(f => (double)f["DesiredHoldingPercent"]) - 100) < 0.001 && funds.All(f => Fund(f["FundId"]?.ToString()) != null);
                if (ok) Keep(c, "TargetPortfolio", a, new JsonObject(funds.Select(f => KeyValuePair.Create(f["FundId"].ToString(), (JsonNode)(double)f["DesiredHoldingPercent"]))));
                return Json(new JsonObject { ["Success"] = ok });
            }));
            // A fund of the target replaced: its target share goes to the replacement; a fund not in the target, or an unknown replacement, is refused.
            On("POST", I + "replacefund", true, c => ForAccount(c, c.Body?["InvestmentAccountId"]?.ToString(), a =>
            {
                var target = c.Data["TargetPortfolio"]?[a]?.AsObject();
                var (from, to) = (c.Body["FundId"]?.ToString() ?? "", Fund(c.Body["ReplacementFundId"]?.ToString()));
                if (target?[from] == null || to == null) return Results.BadRequest("unknown fund");
                var share = (double)target[from];
                target.Remove(from);
                target[to["FundId"].ToString()] = ((double?)target[to["FundId"].ToString()] ?? 0) + share;
                return JsonText($"{Fund(from)?["Name"] ?? from} replaced by {to["Name"]}");
            }));
            On("GET", I + "fundallocation", true, c => ForAccount(c, c.Q("investmentSource"), a => Json(Nodes(Holdings(c, a).Where(f => (decimal)f["CurrentHoldingAmount"] > 0)
                .GroupBy(f => f["AssetClass"]?.ToString()).Select(g => new JsonObject { ["AssetClass"] = g.Key, ["Percent"] = g.Sum(f => (double)f["CurrentHoldingPercent"]) })))));
            On("GET", I + "funddetails/([^/]+)/([^/]+)", true, c => ForAccount(c, c.P(1), a =>
            {
                var fund = Holdings(c, a).FirstOrDefault(f => f["FundId"].ToString() == c.P(2));
                if (fund == null) return Results.NotFound();
                fund["HistoricalInfo"] = new JsonObject { ["Return1Yr"] = Return(c.P(2), 1), ["Return3Yr"] = Return(c.P(2), 3), ["Return5Yr"] = Return(c.P(2), 5) };
                return Json(new JsonObject { ["Fund"] = fund });
            }));

            // History: the executed trades in the period, one fund's total, the balance on each price or trade date, a CSV file.
            On("GET", I + "history", true, c => ForAccount(c, c.Q("accountid"), a => Json(new JsonObject
            {
                ["Items"] = Nodes(Executed(c, a, QDate(c.Q("startdate")), QDate(c.Q("enddate"))).Select(t => new JsonObject
                {
                    ["FundId"] = t["FundId"].ToString(), ["Date"] = Date(t["Date"]), ["Amount"] = Amount(t),
                    ["Description"] = $"{((decimal)t["Shares"] < 0 ? "Sold" : "Bought")} {Math.Abs((decimal)t["Shares"])} shares of {Fund(t["FundId"].ToString())?["Name"]}"
                }))
            })));
            On("GET", I + "history/details", true, c => ForAccount(c, c.Q("accountid"), a =>
            {
                var fund = Fund(c.Q("fundid"));
                if (fund == null) return Results.NotFound();
                var trades = Executed(c, a, QDate(c.Q("startdate")), QDate(c.Q("enddate"))).Where(t => t["FundId"].ToString() == c.Q("fundid")).ToList();
                return Json(new JsonObject
                {
                    ["FundId"] = c.Q("fundid"), ["Date"] = trades.Count > 0 ? trades.Max(t => Date(t["Date"])) : QDate(c.Q("enddate")), ["Amount"] = trades.Sum(Amount),
                    ["Description"] = $"{fund["Name"]}: {trades.Count} trades, {trades.Sum(t => (decimal)t["Shares"])} shares"
                });
            }));
            On("GET", I + "balanceovertime", true, c => ForAccount(c, c.Q("investmentaccountid"), a =>
            {
                var end = QDate(c.Q("enddate"));
                var start = string.Equals(c.Q("getall"), "true", StringComparison.OrdinalIgnoreCase)
                    ? Executed(c, a, DateTime.MinValue, end).Select(t => Date(t["Date"])).DefaultIfEmpty(end).Min() : QDate(c.Q("startdate"));
                var dates = _seed["FundPrices"].AsObject().SelectMany(f => f.Value.AsObject().Select(p => Date(p.Key))).Concat(Executed(c, a, start, end).Select(t => Date(t["Date"])))
                    .Where(d => d > start && d < end).Append(start).Append(end).Distinct().OrderBy(d => d);
                return Json(Nodes(dates.Select(d => new JsonObject { ["Date"] = d, ["Balance"] = Value(c, a, d) })));
            }));
            On("GET", I + "downloadfile", true, c => ForAccount(c, c.Q("investmentSource"), a => Results.Text("Date,Fund,Symbol,Shares,Price,Amount\n" +
                string.Concat(Executed(c, a, QDate(c.Q("startdate")), QDate(c.Q("enddate"))).Where(t => t["FundId"]?.ToString() == c.Q("fundId")).Select(t => (t, fund: Fund(t["FundId"].ToString()))).Select(x => FormattableString.Invariant(
                    $"{Date(x.t["Date"]):yyyy-MM-dd},{x.fund?["Name"]},{x.fund?["Symbol"]},{(decimal)x.t["Shares"]},{Price(x.t["FundId"].ToString(), Date(x.t["Date"]))},{Amount(x.t)}\n"))),
                "text/csv")));
            On("GET", I + "portfolioperformance", true, c => ForAccount(c, c.Q("investmentSource"), a =>
            {
                var p = Performance(c, a, QDate(c.Q("startDate")), QDate(c.Q("endDate")));
                return Json(new JsonObject { ["StartBalance"] = p.Start, ["EndBalance"] = p.End, ["GainLoss"] = p.Gain });
            }));
            On("GET", I + "rateofreturn", true, c => ForAccount(c, c.Q("investmentAccountId"), a =>
            {
                var p = Performance(c, a, QDate(c.Q("startDate")), QDate(c.Q("endDate")));
                return Json(new JsonObject { ["RateOfReturn"] = p.Invested == 0 ? 0 : Math.Round(p.Gain / p.Invested * 100, 2) });
            }));

            // Proposed trades: back to the target percents, or an amount bought by the target percents (sold by the current ones).
            On("GET", I + "trades/proposedrebalance/([^/]+)", true, c => ForAccount(c, c.P(1), a =>
            {
                var funds = Holdings(c, a);
                var total = funds.Sum(f => (decimal)f["CurrentHoldingAmount"]);
                return Json(new JsonObject
                {
                    ["Trades"] = Nodes(funds.Select(f => (f, diff: Math.Round(total * (decimal)(double)f["DesiredHoldingPercent"] / 100 - (decimal)f["CurrentHoldingAmount"], 2)))
                        .Where(x => x.diff != 0).Select(x => Trade(x.f, x.diff)))
                });
            }));
            On("GET", I + "trades/proposedportfoliotrades/([^/]+)/([^/]+)/([^/]+)", true, c => ForAccount(c, c.P(1), a =>
            {
                var sell = bool.Parse(c.P(3));
                var amount = decimal.Parse(c.P(2), CultureInfo.InvariantCulture) * (sell ? -1 : 1);
                return Json(new JsonObject
                {
                    ["Trades"] = Nodes(Holdings(c, a).Select(f => (f, weight: (decimal)(double)f[sell ? "CurrentHoldingPercent" : "DesiredHoldingPercent"]))
                        .Where(x => x.weight > 0).Select(x => Trade(x.f, Math.Round(amount * x.weight / 100, 2))))
                });
            }));

            // Settings kept per account (auto-invest) and per subaccount type (auto-rebalance).
            On("GET", I + "autoinvest", true, c => ForAccount(c, c.Q("investmentAccountId"), a =>
                Json(new JsonObject { ["AutoInvestInfo"] = c.Data["AutoInvest"]?[a]?.DeepClone() ?? new JsonObject { ["Enabled"] = false, ["Threshold"] = 0 } })));
            On("POST", I + "autoinvest", true, c => ForAccount(c, c.Body?["InvestmentAccountId"]?.ToString(), a => { Keep(c, "AutoInvest", a, c.Body["AutoInvestInfo"]); return Results.Ok(); }));
            On("GET", I + "autorebalanceinfo", true, c => Json(c.Data["AutoRebalance"]?[c.Q("subaccountType")]?.DeepClone() ?? new JsonObject { ["Enabled"] = false }));
            On("POST", I + "autorebalanceinfo", true, c => { Keep(c, "AutoRebalance", c.Body?["SubaccountType"]?.ToString() ?? "", c.Body); return Results.Ok(); });

            // Fees: the schedule (percents a year and caps), and this account's yearly fees from its value.
            On("GET", I + "adminfeedetail/([^/]+)", true, c => ForAccount(c, c.P(1), a => Json(_seed["InvestmentFees"].DeepClone())));
            On("GET", I + "getinvestmentfees/([^/]+)", true, c => ForAccount(c, c.P(1), a =>
            {
                var fees = _seed["InvestmentFees"].DeepClone().AsObject();
                var value = Value(c, a, DateTime.Today);
                foreach (var (fee, cap) in new[] { ("InvestmentAdminFee", "AdminFeeCap"), ("GpsFee", "AdvisorFeeCap"), ("AutoPilotFee", "AdvisorFeeCap") })
                    fees[fee] = Math.Min(Math.Round(value * (decimal)fees[fee] / 100, 2), (decimal)fees[cap]);
                return Json(fees);
            }));

            // The fund line-up: the portfolio offered, the member's answer (accepting makes it the target), and whether it differs.
            var lineup = _seed["FundLineup"].AsObject();
            bool Differs(Call c, JsonObject account) => c.Data["TargetPortfolio"]?[account["AccountId"].ToString()]?.ToJsonString() != lineup["Funds"].ToJsonString();
            IEnumerable<JsonObject> Investing(Call c) => c.List("Accounts").Select(a => a.AsObject()).Where(a => a["Type"]?.ToString() == "Investment");
            On("GET", "api/fundlineup/potentialmemberportfolio", true, c => Json(new JsonObject
            {
                ["PortfolioId"] = lineup["PortfolioId"].DeepClone(), ["Name"] = lineup["Name"].DeepClone(),
                ["Funds"] = Nodes(Holdings(c, Investing(c).FirstOrDefault()?["AccountId"]?.ToString()).Where(f => lineup["Funds"][f["FundId"].ToString()] != null)
                    .Select(f => { f["DesiredHoldingPercent"] = (double)lineup["Funds"][f["FundId"].ToString()]; return f; }))
            }));
            On("GET", "api/fundlineup/agreementinfo/([^/]+)/([^/]+)", true, c =>
            {
                if (c.P(2) != lineup["PortfolioId"].ToString()) return Results.NotFound();
                c.Data["FundLineupAgreement"] = new JsonObject { ["PortfolioId"] = c.P(2), ["State"] = c.P(1) };
                if (string.Equals(c.P(1), "Accepted", StringComparison.OrdinalIgnoreCase))
                    foreach (var account in Investing(c)) Keep(c, "TargetPortfolio", account["AccountId"].ToString(), lineup["Funds"]);
                return Results.Ok();
            });
            On("GET", "api/fundlineup/fundlineupoptionschanged", true, c => Json(new JsonObject
            {
                ["acceptedAgreement"] = c.Data["FundLineupAgreement"]?["PortfolioId"]?.ToString() == lineup["PortfolioId"].ToString()
                    && string.Equals(c.Data["FundLineupAgreement"]["State"].ToString(), "Accepted", StringComparison.OrdinalIgnoreCase),
                ["lineupChanged"] = Investing(c).Any(a => Differs(c, a))
            }));

            // The account's detail last: its pattern takes any name after investments/.
            On("GET", I + "([^/]+)", true, c => ForAccount(c, c.P(1), a => Json(new JsonObject
            {
                ["InvestmentAccountId"] = a, ["Balance"] = Value(c, a, DateTime.Today), ["Funds"] = Nodes(Holdings(c, a).Where(f => (decimal)f["Shares"] > 0))
            })));
        }
    }
}
