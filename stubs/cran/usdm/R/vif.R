# Stand-in for usdm's vif: each column's variance inflation factor 1/(1-R^2), R^2 of the linear
# regression of the column on all the other columns.
vif <- function(x) {
  x <- as.data.frame(x)
  v <- vapply(seq_along(x), function(i) {
    r2 <- summary(stats::lm(x[[i]] ~ ., data = x[-i]))$r.squared
    1 / (1 - r2)
  }, numeric(1))
  data.frame(Variables = names(x), VIF = v)
}
