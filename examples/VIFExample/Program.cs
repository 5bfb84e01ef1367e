/*
 * Builds a small R data frame in which x2 is x1 plus noise with sd 0.1, so those two columns are
 * nearly collinear, installs usdm from the repository in args[0] if it is missing, and has usdm
 * compute each column's VIF. Names and VIF values are paired into a dictionary and passed with the
 * engine to VIFSelectForm, and the engine is closed only after the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using ModestRAdminTools;
using RWizard;

namespace VIFExample
{
    /// <summary>
    /// Shows the VIF dialog of ModestRAdminTools on a data frame with two nearly collinear columns
    /// and prints the variables kept. The argument is the repository that has usdm.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            RWizardEngine engine = new RWizardEngine("", null, "");
            engine.EvaluateIntern("set.seed(1); x1 <- rnorm(100); data <- data.frame(x1 = x1, x2 = x1 + rnorm(100, sd = 0.1), x3 = rnorm(100), x4 = runif(100))");
            // args[0] must be given; it is spliced unquoted-checked into the R string as the repos
            // URL.
            engine.EvaluateIntern("if (!requireNamespace(\"usdm\", quietly = TRUE)) install.packages(\"usdm\", repos = \"" + args[0] + "\", type = \"source\")");
            engine.EvaluateIntern("library(usdm)");
            engine.EvaluateIntern("VIF_variables <- names(data)");
            List<string> names = engine.EvaluateIntern("names(data)");
            // The VIF values must come back in the same column order as names(data), because the
            // loop pairs them by index.
            List<string> vifs = engine.EvaluateIntern("vif(data)$VIF");
            Dictionary<string, double> varsAndVIF = new Dictionary<string, double>();
            for (int i = 0; i < names.Count; i++)
            {
                // InvariantCulture reads R's '.' decimal separator the same way under any Windows
                // locale.
                varsAndVIF[names[i]] = double.Parse(vifs[i], CultureInfo.InvariantCulture);
            }
            VIFSelectForm form = new VIFSelectForm(engine, 10, "data", varsAndVIF);
            if (form.ShowDialog() == DialogResult.OK)
            {
                Console.WriteLine("Selected variables: " + string.Join(", ", form.GetSelectedVars()));
            }
            engine.Close();
        }
    }
}
