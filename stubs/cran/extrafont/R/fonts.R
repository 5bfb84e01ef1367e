# Stand-in for extrafont: font_import finds the TrueType fonts of the system's font folders, reads
# their names from each file's 'name' table and keeps them in fonttable.csv in the package folder.

font_paths <- function() {
  p <- c("/usr/share/fonts", "/usr/local/share/fonts", "~/.fonts", "~/.local/share/fonts",
         "/Library/Fonts", "/System/Library/Fonts", file.path(Sys.getenv("SystemRoot"), "Fonts"))
  p[dir.exists(p)]
}

# Name strings of a .ttf file by name id (1 family, 2 style, 6 PostScript name).
ttf_names <- function(file) {
  con <- file(file, "rb")
  on.exit(close(con))
  u16 <- function(n = 1) readBin(con, "integer", n, size = 2, signed = FALSE, endian = "big")
  u32 <- function() sum(readBin(con, "integer", 4, size = 1, signed = FALSE) * 256^(3:0))
  seek(con, 4); ntables <- u16(); seek(con, 12)
  offset <- NA
  for (i in seq_len(ntables)) {
    tag <- rawToChar(readBin(con, "raw", 4)); u32(); o <- u32(); u32()
    if (tag == "name") offset <- o
  }
  if (is.na(offset)) return(NULL)
  seek(con, offset + 2); count <- u16(); strings <- offset + u16()
  rec <- matrix(u16(6 * count), ncol = 6, byrow = TRUE)
  out <- character(0)
  for (id in c(1, 2, 6)) {
    r <- rec[rec[, 4] == id & rec[, 1] %in% c(1, 3), , drop = FALSE]
    if (nrow(r) == 0) { out[as.character(id)] <- ""; next }
    seek(con, strings + r[1, 6]); raw <- readBin(con, "raw", r[1, 5])
    out[as.character(id)] <- if (r[1, 1] == 3) intToUtf8(as.integer(raw[c(FALSE, TRUE)])) else rawToChar(raw)
  }
  out
}

font_import <- function(paths = NULL, recursive = TRUE, prompt = TRUE, pattern = NULL) {
  if (prompt && !(tolower(readline("Importing fonts may take a few minutes. Continue? [y/n] ")) %in% c("y", "yes")))
    return(invisible(NULL))
  if (is.null(paths)) paths <- font_paths()
  files <- list.files(paths, pattern = "\\.ttf$", full.names = TRUE, recursive = recursive, ignore.case = TRUE)
  if (!is.null(pattern)) files <- files[grepl(pattern, basename(files))]
  rows <- lapply(files, function(f) {
    n <- tryCatch(ttf_names(f), error = function(e) NULL)
    if (is.null(n)) return(NULL)
    message("Imported ", f)
    data.frame(fontfile = f, FamilyName = n[["1"]], FontName = n[["6"]],
               Bold = grepl("Bold", n[["2"]]), Italic = grepl("Italic|Oblique", n[["2"]]))
  })
  table <- unique(rbind(fonttable(), do.call(rbind, rows)))
  utils::write.csv(table, table_file(), row.names = FALSE)
  invisible(table)
}

table_file <- function() file.path(system.file(package = "extrafont"), "fonttable.csv")

fonttable <- function() {
  if (!file.exists(table_file()))
    return(data.frame(fontfile = character(0), FamilyName = character(0), FontName = character(0),
                      Bold = logical(0), Italic = logical(0)))
  utils::read.csv(table_file(), stringsAsFactors = FALSE)
}
