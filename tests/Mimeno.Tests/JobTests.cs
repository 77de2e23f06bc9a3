using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models;
using Mimeno.Product.Mobile.Models.Beneficiaries;
using Mimeno.Product.Mobile.Models.Cards;
using Mimeno.Product.Mobile.Models.Communication;
using Mimeno.Product.Mobile.Models.Contribution;
using Mimeno.Product.Mobile.Models.Document;
using Mimeno.Product.Mobile.Models.Enums;
using Mimeno.Product.Mobile.Models.Expense;
using Mimeno.Product.Mobile.Models.Investment;
using Mimeno.Product.Mobile.Models.MFA.Requests;
using Mimeno.Product.Mobile.Models.MFA.Responses;
using Mimeno.Product.Mobile.Models.Profile.AccountIndividuals;
using Mimeno.Product.Mobile.Models.Transaction;
using Mimeno.Product.Mobile.Services.Interfaces;
using Xunit;

namespace Mimeno.Tests
{
    /// <summary>One test per job of IDomainServices, through the real services and the server stand-in.</summary>
    [Collection("Mimeno")]
    public class JobTests
    {
        private readonly MimenoFixture F;

        public JobTests(MimenoFixture fixture)
        {
            F = fixture;
        }

        [Fact]
        public async Task SignInWithOneTimeCodeAndRememberedDevice()
        {
            var auth = F.Domains.Authentication;
            F.SignedIn = null;
            Assert.False((await auth.LoginAsync(new Credentials { Username = "sam", Password = "wrong" })).Success);
            Assert.True((await auth.LoginAsync(new Credentials { Username = "sam", Password = "Secret#2" })).Success);
            Assert.Equal(MFAState.Mfa, await auth.MFAStateAsync());
            var options = await auth.GetMfaOptionsAsync();
            Assert.True(options.EmailOnly && !options.PhoneOnly);

            await auth.SendOtpAsync(new SendOtpDto { DeliveryMethod = MFAType.Email });
            var code = F.Server.Outbox.Last().Code;
            Assert.Equal(2, (await auth.VerifyOtpAsync(new VerifyOtpDto { Code = code == "123456" ? "654321" : "123456" })).AttemptsRemaining);
            Assert.True((await auth.VerifyOtpAsync(new VerifyOtpDto { Code = code, RememberDevice = true })).Success);
            Assert.Equal(MFAState.Complete, await auth.MFAStateAsync());

            // The deviceToken cookie is remembered: the next sign-in needs no code.
            await auth.LogoutAsync();
            Assert.True((await auth.LoginAsync(new Credentials { Username = "sam", Password = "Secret#2" })).Success);
            Assert.Equal(MFAState.Complete, await auth.MFAStateAsync());
        }

        [Fact]
        public async Task IdentityCodeVerifiedOrSkipped()
        {
            var auth = F.Domains.Authentication;
            F.SignedIn = null;
            Assert.True((await auth.LoginAsync(new Credentials { Username = "sam", Password = "Secret#2" })).Success);
            var skipped = await auth.SkipIdOtpAsync();
            Assert.True(skipped.Success && skipped.OnlineIdStep == OnlineIdChallengeTypes.Kba);
            Assert.True((await auth.SkipKbaOtpAsync()).Success);
            await auth.GenerateCodeAsync(new IdotpCodeRequestDto { DeliveryMethod = "Email" });
            var verified = await auth.VerifyCodeAsync(new IdotpVerificationRequest { KbaOtpCode = F.Server.Outbox.Last().Code });
            Assert.True(verified.Success && verified.OnlineIdStep == OnlineIdChallengeTypes.None);
            Assert.Equal(MFAState.Complete, await auth.MFAStateAsync());
        }

        [Fact]
        public async Task Accounts()
        {
            var memberId = await F.SignInAsync();
            var accounts = (await F.Domains.Accounts.GetAccountsAsync(memberId)).Accounts;
            Assert.Equal(new[] { "Health Savings Account", "Investment Account", "2026 Health FSA" }, accounts.Select(a => a.AccountName));
            Assert.Equal("Investments", accounts[1].Name);
            var history = await F.Domains.Accounts.GetAccountHistoryAsync(memberId, "HSA", "H-1001");
            Assert.Equal(new[] { "$150.00", "-$42.10" }, history.Items.Select(i => i.Amount));
            Assert.Equal(12000, (await F.Domains.Accounts.GetWealthViewAccountsAsync()).Single().Balance);
        }

        [Fact]
        public async Task Cards()
        {
            var memberId = await F.SignInAsync();
            var cards = F.Domains.Cards;
            var before = await cards.GetCards(memberId);
            Assert.True(await cards.RequestNewCard(new NewCardRequest { MemberId = memberId }));
            var added = (await cards.GetCards(memberId, false)).Single(c => before.All(b => b.CardId != c.CardId));
            Assert.True(added.IsInactive);
            Assert.False(await cards.ActivateCard(added.CardId, added.CardNumberLastFour == "0000" ? "1111" : "0000"));
            Assert.True(await cards.ActivateCard(added.CardId, added.CardNumberLastFour));
            Assert.False((await cards.GetCards(memberId, false)).Single(c => c.CardId == added.CardId).IsInvalid);
        }

        [Fact]
        public async Task Expenses()
        {
            await F.SignInAsync();
            var expenses = F.Domains.Expenses;
            var saved = await expenses.SaveExpenseAsync(new AddExpenseData { Amount = 33.10m, ExpenseType = "Dental", ProviderName = "Smile Dental", ServiceStartDate = new DateTime(2026, 11, 3), DependentName = "Jane Doe" });
            var second = await expenses.SaveExpenseAsync(new AddExpenseData { Amount = 33.10m, ExpenseType = "Vision", ProviderName = "Clear Sight", ServiceStartDate = new DateTime(2026, 11, 3), DependentName = "Jane Doe" });
            Assert.NotEqual(saved.ClaimId, second.ClaimId);
            var claims = await expenses.GetExpensesAsync(false);
            var listed = claims.Single(c => c.ClaimId == saved.ClaimId);
            Assert.Equal("Clear Sight", claims.Single(c => c.ClaimId == second.ClaimId).Provider);
            Assert.Equal("11/03/2026", listed.ClaimDate);
            Assert.Empty(await expenses.GetExpensesAsync(new DateTime(2026, 11, 4), new DateTime(2026, 11, 30), ""));
            var detail = await expenses.GetCompleteExpenseDetailAsync("C100");
            Assert.Equal(74.50m, detail.Reimbursable);
            Assert.Equal(DocumentType.Receipt, detail.ExpenseDocumentation.Single().DocumentType);
        }

        [Fact]
        public async Task Payments()
        {
            var memberId = await F.SignInAsync();
            var payments = F.Domains.Payments;
            Assert.True(await payments.AddAsync(new PaymentItem { Amount = 20m, Description = "Pharmacy refund", PayeeName = "Jane Doe" }));
            var added = (await payments.GetAllPaymentsAsync(memberId)).Single(p => p.Description == "Pharmacy refund");
            Assert.Equal(new[] { "P100", added.PaymentId }, (await F.Domains.Transactions.GetAllPaymentsAsync()).Select(p => p.PaymentId));
            Assert.True(await payments.LinkToExpenseAsync(added, "C100"));
            Assert.Equal(new[] { "C100" }, (await payments.GetAsync(added.PaymentId)).LinkedClaims);
            var transaction = await F.Domains.Transactions.GetCompleteTransactionDetailAsync("P100", null);
            Assert.Equal("City Clinic", transaction.Expenses.Single().ProviderName);
        }

        [Fact]
        public async Task Documents()
        {
            var memberId = await F.SignInAsync();
            var documents = F.Domains.Documents;
            var bytes = Encoding.ASCII.GetBytes("%PDF-1.4 pharmacy receipt");
            var added = await documents.SaveDocumentAsync(bytes, new DocumentDetails { DocumentName = "receipt.pdf", Description = "Pharmacy receipt", Type = LibraryItemType.Receipt });
            await documents.AttachClaimAsync(new UpdatedLibraryItem { LibraryItemId = added.LibraryItemId }, "C100");
            Assert.Contains(await documents.GetLinkedDocumentsAsync("C100"), d => d.LibraryItemId == added.LibraryItemId);
            Assert.Equal(bytes, await documents.GetFullResImageByteArrayAsync(added.LibraryItemId));
            Assert.True(await documents.UnlinkClaimFromLibraryItemAsync(added.LibraryItemId, "C100"));
            Assert.Empty((await documents.GetLibraryItemDetailAsync(added.LibraryItemId, memberId)).Claims);
        }

        [Fact]
        public async Task Investments()
        {
            await F.SignInAsync();
            var investments = F.Domains.Investments;
            // The same order placed twice is two trades.
            var order = new TradeSaveRequest { InvestmentAccountId = "I-1001", NewTrades = new[] { new TradeForSave { FundId = "F1", Amount = 250m } } };
            var ids = new[] { await investments.SaveTradesAsync(order), await investments.SaveTradesAsync(order) }.Select(s => s.SaveTradeResults.Single().TradeId);
            var trades = (await investments.GetPendingTradesAsync("I-1001")).FundTrades.Where(t => ids.Contains(t.TradeId));
            Assert.Equal(new[] { "Total Market Index", "Total Market Index" }, trades.Select(t => t.Fund.Name));
            Assert.Equal(5120.10, await investments.GetInvestmentBalanceAsync("I-1001"));
            // A phone whose decimal mark is a comma reads the same balance.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            Assert.Equal(5120.10, await F.Resolve<IInvestmentService>().GetInvestmentBalanceAsync("I-1001"));
        }

        [Fact]
        public async Task InvestmentHoldingsAndReturns()
        {
            await F.SignInAsync();
            var investments = F.Domains.Investments;
            var detail = await investments.GetInvestmentAccountDetailAsync("I-1001");
            Assert.Equal((5120.10m, 3037.50m), (detail.Balance, detail.Funds.Single(f => f.FundId == "F1").CurrentHoldingAmount));
            var rebalance = (await investments.GetProposedTradeToRebalanceAsync("I-1001")).Trades;
            Assert.Equal(new[] { ("F1", 34.56m, false), ("F2", 34.56m, true) }, rebalance.Select(t => (t.FundId, t.Amount, t.IsSell)));
            Assert.Equal(6.01m, (await investments.GetRateOfReturnAsync("I-1001", new DateTime(2026, 1, 2), new DateTime(2026, 10, 1))).RateOfReturn);
            var file = await (await investments.DownloadFundFileAsync("I-1001", "F2", new DateTime(2025, 1, 1), new DateTime(2026, 10, 1))).Content.ReadAsStringAsync();
            Assert.Equal(new[] { "Bond Index", "Bond Index" }, file.Trim().Split('\n').Skip(1).Select(l => l.Split(',')[1]));
        }

        [Fact]
        public async Task ReplaceFund()
        {
            await F.SignInAsync();
            var investments = F.Domains.Investments;
            var replace = new ReplacementFundRequest { InvestmentAccountId = "I-1001", FundId = "F2", ReplacementFundId = "F9" };
            Assert.Empty(await investments.ReplaceFundAsync(replace));
            replace.ReplacementFundId = "F1";
            Assert.Equal("Bond Index replaced by Total Market Index", await investments.ReplaceFundAsync(replace));
            var target = (await investments.GetTargetedFundsAsync("I-1001")).Funds.Single();
            Assert.Equal(("F1", 100d), (target.FundId, target.DesiredHoldingPercent));
            // The seeded target back for the other tests.
            var seeded = new List<FundDto> { new FundDto { FundId = "F1", DesiredHoldingPercent = 60 }, new FundDto { FundId = "F2", DesiredHoldingPercent = 40 } };
            Assert.True((await investments.SaveTargetPortfolioAsync(new TargetPortfolioSaveRequest { InvestmentAccountId = "I-1001", Funds = seeded })).Success);
        }

        [Fact]
        public async Task Messages()
        {
            var memberId = await F.SignInAsync();
            var misc = F.Domains.Misc;
            Assert.Equal(2, (await misc.GetMessagesAsync(memberId)).Count);
            await misc.MarkReadAsync("M1");
            await misc.RateMessageAsync("M1", "4");
            var message = await misc.GetMessageDetailsAsync("M1");
            Assert.True(message.Read && message.Details.Rating == 4);
            await misc.ArchiveMessageAsync("M2");
            Assert.Equal("M1", (await misc.GetMessagesAsync(memberId)).Single().MessageTrackId);
        }

        [Fact]
        public async Task Profile()
        {
            await F.SignInAsync();
            var profile = F.Domains.Profile;
            Assert.Equal("Jane", (await profile.GetMemberInfoAsync()).FirstName);
            Assert.True(await profile.UpdatePhoneNumbersAndEmailAsync(new CommunicationPreferences { Email = "jane.doe@mail.example", MobilePhone = "5555550199" }));
            Assert.Equal("5555550199", (await profile.GetMemberPhoneNumbersAsync()).MobilePhone);
            Assert.Equal("j*******@mail.example", (await profile.GetEmailAsync()).Email);
            Assert.True(await profile.VerifyRoutingNumberAsync("011000015"));
        }

        [Fact]
        public async Task AccountIndividualUpdated()
        {
            await F.SignInAsync();
            var kim = await F.Domains.Profile.CreateMemberDefinedIndividualAsync(new MemberDefinedIndividualDto { FirstName = "Kim", LastName = "Doe", Relationship = "Child" });
            kim.FirstName = "Kimberly";
            var updated = await F.Domains.Profile.UpdateMemberDefinedIndividualAsync(kim);
            Assert.Equal((kim.Id, "Kimberly"), (updated.Id, updated.FirstName));
        }

        [Fact]
        public async Task TaxDocuments()
        {
            await F.SignInAsync();
            var statement = await F.Domains.TaxDocuments.GetTaxDocument(2026, 11, "HSA");
            Assert.True(statement.Success);
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(statement.Data));
            Assert.False((await F.Domains.TaxDocuments.GetTaxDocument(2026, 10, "HSA")).Success);
            Assert.Equal("Mimeno Trust Company", (await F.Domains.TaxDocuments.Get1099SAPDFValues()).Data.Single().TrusteeName);
        }

        [Fact]
        public async Task Beneficiaries()
        {
            await F.SignInAsync();
            var profile = F.Domains.Profile;
            var robin = new BeneficiaryApiDto { Name = "Robin Doe", Relationship = "Spouse", Percentage = 50 };
            await profile.SaveBeneficiaryInfoAsync(new[] { robin });
            Assert.Contains(await profile.GetBeneficiaryInfoAsync(), b => b.Name == "Robin Doe");
            await profile.DeleteBeneficiaryInfoAsync(new[] { robin });
            await F.Domains.ClearCacheAsync(false);
            Assert.DoesNotContain(await profile.GetBeneficiaryInfoAsync(), b => b.Name == "Robin Doe");
        }

        [Fact]
        public async Task Contributions()
        {
            await F.SignInAsync();
            var contributions = F.Domains.Contributions;
            Assert.True(await contributions.AddOneTimeContributionAsync(new OneTimeContributionDto { Amount = 200m, TaxYear = 2026 }));
            Assert.False(await contributions.AddOneTimeContributionAsync(new OneTimeContributionDto { Amount = 5000m, TaxYear = 2026 }));
            Assert.Equal(1200m, (await contributions.GetContributionInfoAsync(2026, true)).TotalContributions);
        }

        [Fact]
        public async Task Agreements()
        {
            await F.SignInAsync();
            var agreements = F.Domains.Agreements;
            var phi = (await agreements.GetReviewableAgreementsAsync()).Single();
            await agreements.AgreementActionAsync(phi.AgreementType, phi.Version, "Accepted");
            Assert.Contains(await agreements.GetSignedAgreementsAsync(), a => a.ObjectType == "PHIAgreement" && a.Version == "2.1");
            Assert.True(F.Resolve<ICacheService>().Get<bool>("phiActioned"));
        }

        [Fact]
        public async Task PushRegistrations()
        {
            await F.SignInAsync();
            var push = F.Domains.PushNotifications;
            foreach (var device in new[] { "phone", "tablet" })
                Assert.True(await push.RegisterDeviceAsync(new PushNotificationRegistrationRequest { DeviceId = device, Platform = "Android", Handle = "h-" + device }));
            var registrations = await push.GetRegistrationsAsync();
            Assert.Equal(new[] { "phone", "tablet" }, registrations.Select(r => r.DeviceId));
            foreach (var r in registrations)
                Assert.Equal(r.DeviceId, (await push.GetRegistrationAsync(r.RegistrationId)).DeviceId);
        }

        [Fact]
        public async Task SingleSignOn()
        {
            var memberId = await F.SignInAsync();
            var link = await F.Domains.Profile.GetWealthviewSsoAsync("https://wealthview.example/home");
            Assert.Matches("^https://wealthview.example/home\\?encToken=[0-9A-F]{32}$", link);
            Assert.StartsWith("https://answers.example/sso?token=", await F.Domains.Profile.GetKbSsoLinkAsync(memberId));
        }
    }
}
