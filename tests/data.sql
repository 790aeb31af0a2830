-- Test rows (codes start with T); loaded anew before the tests.
DELETE FROM ctdh WHERE so_po LIKE 'T%';
DELETE FROM dmkh WHERE ma_kh LIKE 'T%';
DELETE FROM dmnhkh WHERE ma_nh LIKE 'T%';
DELETE FROM dmdvcs WHERE ma_dvcs LIKE 'T%';
DELETE FROM dmvt WHERE ma_vt LIKE 'T%';
INSERT INTO dmnhkh VALUES ('TN1', 'Nhóm 1', 1), ('TN2', 'Nhóm 2', 1), ('TN3', 'Nhóm loại 2', 2);
INSERT INTO dmkh VALUES ('TKH1', 'Khách 1', 'TN1'), ('TKH2', 'Khách 2', 'TN2');
INSERT INTO dmdvcs VALUES ('TDV', 'Đơn vị T');
INSERT INTO dmvt VALUES ('TVT1', 'Vật tư 1', 'cái'), ('TVT2', 'Vật tư 2', 'kg');
INSERT INTO ctdh VALUES
  ('CTY', 'TPO1', 'TKH1', 'TVT1', '2026-01-05', '2026-01-10', 1, 'Đủ', 10, 10, '2026-01-12'),
  ('CTY', 'TPO1', 'TKH1', 'TVT1', '2026-01-05', '2026-01-10', 2, 'Thiếu', 5, 3, '2026-01-14'),
  ('CTY', 'TPO1', 'TKH1', 'TVT1', '2026-01-05', '2026-01-10', 3, 'Đủ', 2, 2, '2026-01-20'),
  ('CTY', 'TPO1', 'TKH1', 'TVT2', '2026-01-05', '2026-01-15', 1, 'Đủ', 7, 7, '2026-01-15'),
  ('TDV', 'TPO2', 'TKH2', 'TVT1', '2026-01-08', '2026-01-20', 1, 'Đủ', 4, 4, '2026-01-19'),
  ('TDV', 'TPO2', 'TKH2', 'TVT1', '2026-01-08', '2026-01-20', 2, 'Đủ', 6, 6, '2026-01-22'),
  ('CTY', 'TPO4', 'TKH2', 'TVT2', '2026-01-02', '2026-01-25', 10, 'Đủ', 1, 1, '2026-01-26'),
  ('CTY', 'TPO3', 'TKH1', 'TVT1', '2026-01-09', '2026-03-01', 1, 'Chưa', 8, 0, NULL);
