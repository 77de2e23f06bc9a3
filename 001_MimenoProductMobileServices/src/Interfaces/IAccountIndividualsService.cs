/*
 * Contract for managing member-defined individuals. It covers listing them, reading the plan
 * restriction that applies, and creating, updating or removing one; each change returns a
 * MemberDefinedIndividualDto.
 */
using Mimeno.Product.Mobile.Models.Profile.AccountIndividuals;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
	public interface IAccountIndividualsService
	{
        Task<List<MemberDefinedIndividualDto>> GetMemberDefinedIndividualsAsync();

        Task<PlanRestriction> GetPlanRestrictionAsync();

        Task<MemberDefinedIndividualDto> CreateMemberDefinedIndividualAsync(MemberDefinedIndividualDto mdi);

        Task<MemberDefinedIndividualDto> UpdateMemberDefinedIndividualAsync(MemberDefinedIndividualDto mdi);

        Task<MemberDefinedIndividualDto> RemoveMemberDefinedIndividualAsync(MemberDefinedIndividualDto mdi);
	}
}
