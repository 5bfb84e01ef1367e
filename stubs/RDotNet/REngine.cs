// Stand-in for the R.NET library (not served here): drives this machine's R as one long-lived
// child process. Each request is R code written to a file and run by a small R function that
// answers on R's standard output with a closing marker line; R keeps its state between requests.
// Only the members that RWizard.RWizardEngine calls.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace RDotNet
{
    public class REngine : IDisposable
    {
        private const string EndMarker = "\u0001RWEND\u0001";
        private const string PagerMarker = "\u0001P";

        // Defines .rw in R: intern() returns a value as lines, console() runs code as R's console
        // does, each ends with the marker line.
        private const string Bootstrap = @"
.rw <- new.env()
.rw$lines <- function(v) {
  if (is.null(v)) return(character(0))
  if (is.list(v)) return(vapply(v, function(x) paste(deparse(x, width.cutoff = 500L), collapse = ' '), ''))
  if (is.factor(v)) return(as.character(v))
  if (is.atomic(v)) return(as.character(as.vector(v)))
  utils::capture.output(print(v))
}
.rw$done <- function() { cat('\001RWEND\001\n'); flush(stdout()) }
.rw$intern <- function(path) {
  out <- tryCatch({
    v <- NULL
    for (e in parse(path, encoding = 'UTF-8', keep.source = FALSE)) v <- eval(e, globalenv())
    .rw$lines(v)
  }, error = function(e) paste0('Error: ', conditionMessage(e)))
  writeLines(out, paste0(path, '.out'))
  .rw$done()
}
# The user's call of a condition; NULL for one raised by the top-level expression itself.
.rw$call <- function(call) {
  if (is.null(call) || identical(call, quote(eval(exprs[[i]], globalenv())))) return(NULL)
  paste(deparse(call), collapse = ' ')
}
.rw$console <- function(path, echo) {
  err <- character(0)
  exprs <- tryCatch(parse(text = readLines(path, encoding = 'UTF-8', warn = FALSE), encoding = 'UTF-8', keep.source = TRUE),
                    error = function(e) e)
  if (inherits(exprs, 'error')) {
    err <- paste0('Error: ', conditionMessage(exprs))
  } else {
    src <- attr(exprs, 'srcref')
    for (i in seq_along(exprs)) {
      if (echo) { l <- as.character(src[[i]]); cat(paste0(c('> ', rep('+ ', length(l) - 1L)), l), sep = '\n') }
      ok <- withCallingHandlers(tryCatch({
          r <- withVisible(eval(exprs[[i]], globalenv()))
          if (r$visible) print(r$value)
          TRUE
        }, error = function(e) {
          call <- .rw$call(conditionCall(e))
          err <<- c(err, if (is.null(call)) paste0('Error: ', conditionMessage(e))
                         else paste0('Error in ', call, ' : ', conditionMessage(e)))
          FALSE
        }),
        warning = function(w) {
          call <- .rw$call(conditionCall(w))
          err <<- c(err, paste0('Warning message:\n', if (!is.null(call)) paste0('In ', call, ' : '), conditionMessage(w)))
          invokeRestart('muffleWarning')
        },
        message = function(m) { cat(conditionMessage(m)); invokeRestart('muffleMessage') })
      if (!ok) break
    }
  }
  writeLines(err, paste0(path, '.err'))
  .rw$done()
}
options(pager = function(files, header, title, delete.file) {
  for (f in files) cat(paste0('\001P', gsub('_\b', '', readLines(f))), sep = '\n')
  if (delete.file) unlink(files)
})
";

        private Process RProcess;
        private BlockingCollection<string> Lines = new BlockingCollection<string>();
        private string RequestFile;
        private object Lock = new object();

        /// <summary>
        /// Raised with each line of text that R's pager shows (help pages).
        /// </summary>
        public event Action<string> PagerOutput;
        /// <summary>
        /// Raised with true when a request has run for BusyMilliseconds, and with false when it
        /// ends.
        /// </summary>
        public event Action<bool> Busy;
        public int BusyMilliseconds = 700;

        /// <summary>
        /// Starts R from its home folder.
        /// </summary>
        public REngine(string RHome)
        {
            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(RHome, "bin", "R"), "--no-save --no-restore --quiet --no-echo");
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.StandardOutputEncoding = Encoding.UTF8;
            info.StandardErrorEncoding = Encoding.UTF8;
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("LANG"))) info.EnvironmentVariables["LANG"] = "C.UTF-8";
            RProcess = Process.Start(info);
            RProcess.StandardInput.AutoFlush = true;
            RProcess.OutputDataReceived += (s, e) => { if (e.Data != null) Lines.Add(e.Data); };
            RProcess.ErrorDataReceived += (s, e) => { if (e.Data != null) Lines.Add(e.Data); };
            RProcess.BeginOutputReadLine();
            RProcess.BeginErrorReadLine();
            RequestFile = Path.Combine(Path.GetTempPath(), "rdotnet_" + RProcess.Id + "_" + Guid.NewGuid().ToString("N") + ".R");
            string bootstrapFile = RequestFile + ".boot.R";
            File.WriteAllText(bootstrapFile, Bootstrap.Replace("\r", ""));
            Request("source('" + bootstrapFile.Replace("\\", "/") + "'); .rw$done()");
            File.Delete(bootstrapFile);
        }

        public bool IsRunning
        {
            get { return RProcess != null && !RProcess.HasExited; }
        }

        /// <summary>
        /// Runs the code silently and returns its value as lines, or one line "Error: message".
        /// </summary>
        public List<string> Evaluate(string Code)
        {
            lock (Lock)
            {
                File.WriteAllText(RequestFile, Code, new UTF8Encoding(false));
                Request(".rw$intern('" + RequestFile.Replace("\\", "/") + "')");
                return ReadResult(RequestFile + ".out");
            }
        }

        /// <summary>
        /// Runs the code as R's console does and returns what it printed (with the code echoed
        /// behind "> " and "+ " when Echo is set); Errors gets R's error and warning messages.
        /// </summary>
        public string Console(string Code, bool Echo, out List<string> Errors)
        {
            lock (Lock)
            {
                File.WriteAllText(RequestFile, Code, new UTF8Encoding(false));
                string printed = Request(".rw$console('" + RequestFile.Replace("\\", "/") + "', " + (Echo ? "TRUE" : "FALSE") + ")");
                Errors = ReadResult(RequestFile + ".err");
                return printed;
            }
        }

        private static List<string> ReadResult(string FileName)
        {
            List<string> result = new List<string>();
            if (File.Exists(FileName))
            {
                result.AddRange(File.ReadAllLines(FileName, Encoding.UTF8));
                File.Delete(FileName);
            }
            return result;
        }

        /// <summary>
        /// Sends one line to R and collects what R prints up to the end marker.
        /// </summary>
        private string Request(string Line)
        {
            if (!IsRunning) throw new InvalidOperationException("R is not running.");
            RProcess.StandardInput.WriteLine(Line);
            StringBuilder printed = new StringBuilder();
            Stopwatch watch = Stopwatch.StartNew();
            bool busy = false;
            while (true)
            {
                string line;
                if (!Lines.TryTake(out line, 100))
                {
                    if (!busy && watch.ElapsedMilliseconds > BusyMilliseconds && Busy != null)
                    {
                        busy = true;
                        Busy(true);
                    }
                    if (!IsRunning) throw new InvalidOperationException("R has ended.");
                    continue;
                }
                int end = line.IndexOf(EndMarker);
                if (end != -1)
                {
                    printed.Append(line.Substring(0, end));
                    break;
                }
                if (line.StartsWith(PagerMarker))
                {
                    if (PagerOutput != null) PagerOutput(line.Substring(PagerMarker.Length));
                    continue;
                }
                printed.Append(line).Append('\n');
            }
            if (busy) Busy(false);
            return printed.ToString();
        }

        /// <summary>
        /// Ends R.
        /// </summary>
        public void Dispose()
        {
            if (!IsRunning) return;
            try
            {
                RProcess.StandardInput.WriteLine("q('no')");
                if (!RProcess.WaitForExit(5000)) RProcess.Kill();
            }
            catch (Exception)
            {
            }
        }
    }
}
