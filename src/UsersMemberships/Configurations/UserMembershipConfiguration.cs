/*
 * Maps a user membership to its table and wires it to its programme, membership plan, single
 * balance and orders, with different delete rules for each.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MelroTra.Models.Academy.Membership;
using MelroTra.Models.Academy.Programme;

namespace MelroTra.Models.Academy.UsersMemberships.Configurations
{
    public class UserMembershipConfiguration : IEntityTypeConfiguration<UserMembershipModel>
    {
        public void Configure(EntityTypeBuilder<UserMembershipModel> builder)
        {
            builder.ToTable("UserMemberships");

            builder.HasKey(um => um.Id);
            builder.HasIndex(um => um.Id).IsUnique();
            // The database never generates ids, so the caller must set Id before inserting a row.
            builder.Property(um => um.Id).ValueGeneratedNever();
            builder.Property(um => um.UserId).IsRequired();
            builder.Property(um => um.StartTimestamp).IsRequired();
            // -1 is the default level when none is set; its cashback part is floored at 0.
            builder.Property(um => um.LectionLevel).IsRequired().HasDefaultValue(-1);
            builder.Property(um => um.SkillLevel).IsRequired().HasDefaultValue(-1);

            // Restrict blocks deleting a programme, and below a membership plan, while any user
            // membership still points to it.
            builder.HasOne(um => um.Programme)
               .WithMany(p => p.UserMemberships)
               .HasForeignKey(um => um.ProgrammeId)
               .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(um => um.Membership)
               .WithMany(m => m.UserMemberships)
               .HasForeignKey(um => um.MembershipId)
               .OnDelete(DeleteBehavior.Restrict);

            // This is one-to-one, with the foreign key on the balance side, so deleting a user
            // membership removes its balance.
            builder.HasOne(um => um.UserMembershipBalance)
                .WithOne(umb => umb.UserMembership)
                .HasForeignKey<UserMembershipBalanceModel>(umb => umb.UserMembershipId)
                .OnDelete(DeleteBehavior.Cascade);

            // Deleting a user membership also deletes all of its orders.
            builder.HasMany(um => um.UserMembershipOrders)
                .WithOne(umo => umo.UserMembership)
                .HasForeignKey(umo => umo.UserMembershipId)
                .OnDelete(DeleteBehavior.Cascade);

          

        }
    }
}
