\name{fonttable}
\alias{fonttable}
\title{Imported fonts}
\description{The table of the fonts that font_import has recorded.}
\usage{fonttable()}
\value{A data.frame with the columns fontfile, FamilyName, FontName, Bold and Italic.}
