/*
 * Maps history records to the UserMembershipHistories table with an Id generated on insert, a
 * required end timestamp and a required reason capped at 500 characters, and ties each record to
 * its parent membership so deleting that membership also deletes its history.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MelroTra.Models.Academy.UsersMemberships.Configurations
{
    public class UserMembershipHistoryConfiguration : IEntityTypeConfiguration<UserMembershipHistoryModel>
    {
        public void Configure(EntityTypeBuilder<UserMembershipHistoryModel> builder)
        {
            builder.ToTable("UserMembershipHistories");

            builder.HasKey(umh => umh.Id);
            // Besides the primary key, the Id column gets its own unique index.
            builder.HasIndex(umh => umh.Id).IsUnique();
            builder.Property(umh => umh.Id).ValueGeneratedOnAdd();

            builder.Property(umh => umh.EndTimestamp).IsRequired();
            builder.Property(umh => umh.Reason).IsRequired().HasMaxLength(500);

            // Relationship with UserMembershipModel (foreign key in UserMembershipHistoryModel)
            builder.HasOne(umh => umh.UserMembership)
                .WithMany(um => um.MembershipHistory)
                .HasForeignKey(umh => umh.UserMembershipId)
                .OnDelete(DeleteBehavior.Cascade);  // Cascade delete history when UserMembership is deleted
        }
    }
}
