// Stand-in (see SQLiteProviderServices): System.Data.SQLite.EF6's provider manifest with SQL Server's
// store type datetime2 (a DateTime with a Precision of 0 to 7) added, so a model that maps dates to
// datetime2 builds over SQLite. Everything else is System.Data.SQLite.EF6's own manifest.
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Collections.ObjectModel;

namespace System.Data.SQLite.EF6.Migrations
{
    public sealed class SQLiteProviderManifest : DbXmlEnabledProviderManifest
    {
        private const string DateTime2 = "datetime2";

        public SQLiteProviderManifest(DbProviderManifest sqliteManifest)
            : base(ManifestWithDateTime2())
        {
            SQLiteManifest = sqliteManifest;
        }

        /// <summary>
        /// The manifest System.Data.SQLite.EF6 generates SQL with.
        /// </summary>
        public DbProviderManifest SQLiteManifest { get; }

        private static XmlReader ManifestWithDateTime2()
        {
            var assembly = typeof(SQLiteProviderFactory).Assembly;
            var name = assembly.GetManifestResourceNames().Single(n => n.EndsWith(".ProviderManifest.xml", StringComparison.Ordinal));
            XDocument manifest;
            using (var stream = assembly.GetManifestResourceStream(name))
            {
                manifest = XDocument.Load(stream);
            }
            var ns = manifest.Root.Name.Namespace;
            manifest.Root.Element(ns + "Types").Add(
                new XElement(ns + "Type", new XAttribute("Name", DateTime2), new XAttribute("PrimitiveTypeKind", "DateTime"),
                    new XElement(ns + "FacetDescriptions",
                        new XElement(ns + "Precision", new XAttribute("Minimum", 0), new XAttribute("Maximum", 7), new XAttribute("DefaultValue", 7), new XAttribute("Constant", false)))));
            return XmlReader.Create(new StringReader(manifest.ToString()));
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            if (storeType.EdmType.Name == DateTime2)
            {
                var precision = storeType.Facets.TryGetValue(DbProviderManifest.PrecisionFacetName, false, out var facet) && facet.Value is byte value ? value : (byte?)null;
                return TypeUsage.CreateDateTimeTypeUsage(PrimitiveType.GetEdmPrimitiveType(PrimitiveTypeKind.DateTime), precision);
            }
            return SQLiteManifest.GetEdmType(storeType);
        }

        /// <summary>
        /// SQLite's choice of store type, as this manifest's own type with the same facets.
        /// </summary>
        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var sqlite = SQLiteManifest.GetStoreType(edmType);
            var type = GetStoreTypes().Single(t => t.Name == sqlite.EdmType.Name);
            T Facet<T>(string facetName) => sqlite.Facets.TryGetValue(facetName, false, out var facet) && facet.Value is T value ? value : default(T);
            bool Has(string facetName) => sqlite.Facets.TryGetValue(facetName, false, out var facet) && facet.Value != null && !facet.IsUnbounded;
            switch (type.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                    return Has(MaxLengthFacetName)
                        ? TypeUsage.CreateStringTypeUsage(type, Facet<bool>(UnicodeFacetName), Facet<bool>(FixedLengthFacetName), Facet<int>(MaxLengthFacetName))
                        : TypeUsage.CreateStringTypeUsage(type, Facet<bool>(UnicodeFacetName), Facet<bool>(FixedLengthFacetName));
                case PrimitiveTypeKind.Binary:
                    return Has(MaxLengthFacetName)
                        ? TypeUsage.CreateBinaryTypeUsage(type, Facet<bool>(FixedLengthFacetName), Facet<int>(MaxLengthFacetName))
                        : TypeUsage.CreateBinaryTypeUsage(type, Facet<bool>(FixedLengthFacetName));
                case PrimitiveTypeKind.Decimal:
                    return Has(PrecisionFacetName) && Has(ScaleFacetName)
                        ? TypeUsage.CreateDecimalTypeUsage(type, Facet<byte>(PrecisionFacetName), Facet<byte>(ScaleFacetName))
                        : TypeUsage.CreateDecimalTypeUsage(type);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(type);
            }
        }

        protected override XmlReader GetDbInformation(string informationType)
            => SQLiteManifest.GetInformation(informationType);

        public override bool SupportsEscapingLikeArgument(out char escapeCharacter)
            => SQLiteManifest.SupportsEscapingLikeArgument(out escapeCharacter);

        public override string EscapeLikeArgument(string argument)
            => SQLiteManifest.EscapeLikeArgument(argument);

        public override bool SupportsInExpression()
            => SQLiteManifest.SupportsInExpression();
    }
}
