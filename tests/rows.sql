-- Test rows: company C1; members m1 (password pw1, odds level B) and m2 (password pw2).
REPLACE INTO SystemCompany VALUES ('C1', '一号公司', 'RMB', '');
REPLACE INTO SystemUsers VALUES
  ('m1', '182237100037117187065077', 'C1', 'M', 'B', 5000, 0, 0, 0, 0, 0),
  ('m2', '047212038253176092014188', 'C1', 'M', 'A', 3000, 0, 0, 0, 0, 0);
REPLACE INTO SystemDraw VALUES ('P3', 'C1', '2026001', '2099-01-01 20:30:00', 0, '');
DELETE FROM UserClass;
INSERT INTO UserClass VALUES
  ('D3', 'm1', 1, '三星二', 2, 0.5, 500, 100, 10),
  ('D3', 'm1', 2, '三星一', 1, 0.25, 300, 50, 5),
  ('D3', 'm2', 3, '他人', 3, 0, 0, 0, 0),
  ('TM', 'm1', 4, '特码', 4, 0, 0, 0, 0);
REPLACE INTO P3Type VALUES (1, 63, 'C1', 'tmfszh', 0, 9.5, 9.25, 9, 8.75);
