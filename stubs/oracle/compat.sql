-- Stands in for Oracle built-ins that MariaDB lacks: only those the jobs' SQL calls.
-- MariaDB runs the rest of the project's Oracle SQL as written under sql_mode=ORACLE.
-- Loaded in MariaDB's own syntax; each statement is idempotent.
DELIMITER //

-- TO_DATE(str, fmt) with Oracle's leniency on separators: '20241201'||'120000' and
-- '2024/12/1 8:05:03' both read with 'yyyy-mm-dd hh24:mi:ss'.
CREATE OR REPLACE FUNCTION TO_DATE(str VARCHAR(100), fmt VARCHAR(100)) RETURNS DATETIME DETERMINISTIC
BEGIN
  DECLARE f VARCHAR(100) DEFAULT LOWER(fmt);
  SET f = REPLACE(REPLACE(REPLACE(f, 'yyyy', '%Y'), 'hh24', '%H'), 'hh', '%h');
  SET f = REPLACE(REPLACE(REPLACE(REPLACE(f, 'mi', '%i'), 'mm', '%m'), 'dd', '%d'), 'ss', '%s');
  IF str REGEXP '^[0-9]+$' THEN
    RETURN STR_TO_DATE(str, REGEXP_REPLACE(f, '[^%A-Za-z]+', ''));
  END IF;
  RETURN STR_TO_DATE(REGEXP_REPLACE(TRIM(str), '[^0-9]+', '-'), REGEXP_REPLACE(f, '[^%A-Za-z]+', '-'));
END //

DELIMITER ;
