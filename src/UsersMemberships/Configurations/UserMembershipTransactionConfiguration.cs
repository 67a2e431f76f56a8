/*
 * Maps balance transactions to their table, setting required party names, optional emails, fixed
 * money precision and a cascade from the owning balance.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MelroTra.Models.Academy.UsersMemberships.Configurations
{
    public class UserMembershipTransactionConfiguration : IEntityTypeConfiguration<UserMembershipTransactionModel>
    {
        public void Configure(EntityTypeBuilder<UserMembershipTransactionModel> builder)
        {
            builder.ToTable("UserMembershipTransactions");

            builder.HasKey(umt => umt.Id);
            builder.HasIndex(umt => umt.Id).IsUnique();
            // Ids are never generated by the database, so each transaction needs its Id set before
            // insert.
            builder.Property(umt => umt.Id).ValueGeneratedNever();

            // From and To are required and at most 255 characters, while the matching email
            // columns may be null.
            builder.Property(umt => umt.From).IsRequired().HasMaxLength(255);
            builder.Property(umt => umt.FromEmail).IsRequired(false);
            builder.Property(umt => umt.To).IsRequired().HasMaxLength(255);
            builder.Property(umt => umt.ToEmail).IsRequired(false);

            // Credit and Debit are stored as decimal(18,2), so each amount keeps two decimal
            // places.
            builder.Property(umt => umt.Credit).IsRequired().HasPrecision(18, 2);
            builder.Property(umt => umt.Debit).IsRequired().HasPrecision(18, 2);

            builder.Property(umt => umt.UserFinanceTxId).IsRequired(false);

            // Only a 1000 character limit is set here, so whether Description may be null follows
            // its property type.
            builder.Property(umt => umt.Description).HasMaxLength(1000);

            // Deleting a balance also deletes every transaction that belongs to it.
            builder.HasOne(umt => umt.UserMembershipBalance)
                .WithMany(umb => umb.UserMembershipTransactions)
                .HasForeignKey(umt => umt.UserMembershipBalanceId)
                .OnDelete(DeleteBehavior.Cascade);

           
        }
    }
}
