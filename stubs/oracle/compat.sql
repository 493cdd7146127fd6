-- Stands in for Oracle built-ins that MariaDB lacks: only those the jobs' SQL calls.
-- MariaDB runs the rest of the project's Oracle SQL as written under sql_mode=ORACLE.
-- Loaded in MariaDB's own syntax; each statement is idempotent.
-- Created under a non-strict sql_mode, so that TO_DATE ignores trailing text as Oracle's does.
SET sql_mode = '';
CREATE DATABASE IF NOT EXISTS wmsys;
GRANT EXECUTE ON wmsys.* TO 'ipd'@'localhost';
DELIMITER //

-- TO_DATE(str, fmt) with Oracle's leniency on separators: '20241201'||'120000',
-- '20241201'||' '||'120000' and '2024/12/1 8:05:03' all read with 'yyyy-mm-dd hh24:mi:ss'.
CREATE OR REPLACE FUNCTION TO_DATE(str VARCHAR(100), fmt VARCHAR(100)) RETURNS DATETIME DETERMINISTIC
BEGIN
  DECLARE f VARCHAR(100) DEFAULT LOWER(fmt);
  SET f = REPLACE(REPLACE(REPLACE(f, 'yyyy', '%Y'), 'hh24', '%H'), 'hh', '%h');
  SET f = REPLACE(REPLACE(REPLACE(REPLACE(f, 'mi', '%i'), 'mm', '%m'), 'dd', '%d'), 'ss', '%s');
  IF REPLACE(str, ' ', '') REGEXP '^[0-9]+$' THEN
    RETURN STR_TO_DATE(REPLACE(str, ' ', ''), REGEXP_REPLACE(f, '[^%A-Za-z]+', ''));
  END IF;
  RETURN STR_TO_DATE(REGEXP_REPLACE(TRIM(str), '[^0-9]+', '-'), REGEXP_REPLACE(f, '[^%A-Za-z]+', '-'));
END //

-- TRUNC(n, d): a stored function has one arity, so a one-argument call is written trunc(x, 0).
CREATE OR REPLACE FUNCTION TRUNC(n DOUBLE, d INT) RETURNS DOUBLE DETERMINISTIC
  RETURN TRUNCATE(n, d) //

-- MONTHS_BETWEEN(d1, d2): whole months, plus the day difference over a 31-day month.
CREATE OR REPLACE FUNCTION MONTHS_BETWEEN(d1 DATETIME, d2 DATETIME) RETURNS DOUBLE DETERMINISTIC
  RETURN (YEAR(d1) - YEAR(d2)) * 12 + MONTH(d1) - MONTH(d2)
    + (DAY(d1) - DAY(d2) + (TIME_TO_SEC(d1) - TIME_TO_SEC(d2)) / 86400) / 31 //

CREATE OR REPLACE FUNCTION REGEXP_LIKE(str VARCHAR(4000), pattern VARCHAR(400)) RETURNS INT DETERMINISTIC
  RETURN str REGEXP pattern //

-- wmsys.wm_concat(x): the values of the group joined with commas.
CREATE OR REPLACE AGGREGATE FUNCTION wmsys.wm_concat(x VARCHAR(4000)) RETURNS TEXT
BEGIN
  DECLARE r TEXT DEFAULT NULL;
  DECLARE CONTINUE HANDLER FOR NOT FOUND RETURN r;
  LOOP
    FETCH GROUP NEXT ROW;
    IF x IS NOT NULL THEN SET r = IF(r IS NULL, x, CONCAT(r, ',', x)); END IF;
  END LOOP;
END //

DELIMITER ;
