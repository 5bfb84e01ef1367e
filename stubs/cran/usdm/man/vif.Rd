\name{vif}
\alias{vif}
\title{Variance Inflation Factor}
\description{Computes the variance inflation factor of each variable of a data frame.}
\usage{vif(x)}
\arguments{\item{x}{a data.frame of numeric variables}}
\value{A data.frame with the columns Variables and VIF.}
