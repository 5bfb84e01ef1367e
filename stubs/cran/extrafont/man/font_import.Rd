\name{font_import}
\alias{font_import}
\title{Import system fonts}
\description{Finds the TrueType fonts of the system's font folders and records them in the font table.}
\usage{font_import(paths = NULL, recursive = TRUE, prompt = TRUE, pattern = NULL)}
\arguments{
\item{paths}{folders to search; the system's font folders when NULL}
\item{recursive}{search the subfolders too}
\item{prompt}{ask before importing}
\item{pattern}{regular expression the file names must match}
}
\value{The font table, invisibly.}
