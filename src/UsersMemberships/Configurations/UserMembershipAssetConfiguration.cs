/*
 * Maps the link between a user membership and an asset to its table, with the link's own fields
 * and its two relationships.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MelroTra.Models.Academy.Assets;

namespace MelroTra.Models.Academy.UsersMemberships.Configurations
{
    public class UserMembershipAssetConfiguration : IEntityTypeConfiguration<UserMembershipAssetModel>
    {
        public void Configure(EntityTypeBuilder<UserMembershipAssetModel> builder)
        {

            builder.ToTable("UserMembershipAssets");

            // The composite key lets each asset appear only once per user membership.
            builder.HasKey(uma => new { uma.UserMembershipId, uma.AssetId });

            builder.Property(m => m.UserId).IsRequired();
            builder.Property(m => m.Metadata).IsRequired(false);
            builder.Property(m => m.SuspendReason).IsRequired(false);



            // Deleting either the user membership or the asset also deletes their link rows,
            // through the two cascades here and below.
            builder.HasOne(uma => uma.UserMembership)
                .WithMany(um => um.UserMembershipAssets)
                .HasForeignKey(uma => uma.UserMembershipId)
                .OnDelete(DeleteBehavior.Cascade);

            builder.HasOne(uma => uma.Asset)
                .WithMany(a => a.UserMembershipAssets)
                .HasForeignKey(uma => uma.AssetId)
                .OnDelete(DeleteBehavior.Cascade);

        }
    }
}
