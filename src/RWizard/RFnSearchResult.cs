/*
 * Holds one function search hit: the package, its manual entry, the matched variant, and flags for
 * core-package and application membership. ToString turns these into the label shown for the hit.
 */
using System;
using System.Windows.Forms;
using RDotNet;
using RWABuilder;
using ICSharpCode.SharpZipLib.Zip;


namespace RWizard
{
    public class RFnSearchResult
    {
        public RPackage Package;
        public RFunctionMan Man;
        /// <summary>
        /// The constructor never sets this, so it stays false unless a caller sets it after
        /// construction.
        /// </summary>
        public bool IsInApplication = false;
        public bool IsInCorePackages = true;
        public RFunctionVariant Variant = null;

        public RFnSearchResult(bool IsInCoreP, RPackage Pack, RFunctionMan FnMan, RFunctionVariant Variant)
        {
            IsInCorePackages = IsInCoreP;
            Package = Pack;
            Man = FnMan; this.Variant = Variant;
        }

        public override string ToString()
        {
            // Variant must be non-null here, or the Name access throws.
            String SectionName = RFunctionMan.ExtractFuncionVariantName(this.Variant.Name);
            if (IsInApplication) {
                // The bracket is added only when the variant's section differs from the manual's.
                // For example, section plot, package graphics and NameSection plot.default give
                // "plot (graphics) [plot.default]  RWizard application".
                if (Man.NameSection == SectionName) return SectionName + " (" + Package.Name + ")  RWizard application";
                else return  SectionName + " (" + Package.Name + ") [" + Man.NameSection + "]  RWizard application";
            }
            else {
                if (Man.NameSection == SectionName) return SectionName + " (" + Package.Name + ")";
                else return  SectionName + " (" + Package.Name + ") [" + Man.NameSection + "]";
            }
        }
    }

}
