/*
 * Maps ProgrammeMembershipModel to a join table linking programmes and memberships, with no extra
 * columns; deleting a programme or a membership cascades to the rows that reference it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MelroTra.Models.Academy.Membership;

namespace MelroTra.Models.Academy.Programme.Configurations;


public class ProgrammeMembershipConfiguration : IEntityTypeConfiguration<ProgrammeMembershipModel>
{
    public void Configure(EntityTypeBuilder<ProgrammeMembershipModel> builder)
    {
        builder.ToTable("ProgrammeMemberships");

        // The composite key lets each programme and membership pair be stored only once.
        builder.HasKey(pm => new { pm.ProgrammeId, pm.MembershipId });

        // Relaciones One-to-Many con Programme
        builder.HasOne(pm => pm.Programme)
            .WithMany(p => p.ProgrammeMemberships)
            .HasForeignKey(pm => pm.ProgrammeId)
            .OnDelete(DeleteBehavior.Cascade);

        // Relaciones One-to-Many con Membership
        builder.HasOne(pm => pm.Membership)
            .WithMany(m => m.ProgrammeMemberships)
            .HasForeignKey(pm => pm.MembershipId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
