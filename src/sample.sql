-- A few rows to try the program with: stock cards, production areas, danger codes and one recipe.
INSERT INTO MAINSTOCK (CODE, PRODUCT, RNAME, KIND) VALUES
    ('ARG-01', 'Argon', 'Argon Gazı', 1),
    ('CO2-01', 'Karbondioksit', 'Karbondioksit Gazı', 1),
    ('O2-01', 'Oksijen', 'Oksijen Gazı', 1),
    ('KRS-01', 'Argon %82 + CO2 %18', 'Kaynak Karışımı', 2),
    ('KRS-02', 'Argon %92 + O2 %8', 'Kaynak Karışımı 2', 2);
INSERT INTO PRODUCTION_AREA (AREANAME) VALUES ('Bant 1'), ('Bant 2');
INSERT INTO DANGERCODES (DANGERCODE, EXPLAIN, BRANCHID) VALUES
    ('H280', 'Basınç altında gaz içerir; ısıtılırsa patlayabilir.', 1);
INSERT INTO GAZTYPE (MAINSTOKID, NAME, FNC, DANGERCODEID, AREAID, ACTIVE) VALUES (4, 'Kaynak Gazı', 'Ar82CO2', 1, 1, 1);
INSERT INTO GAZMAINSTOCK (GAZTYPE, MAINSTOCK, PERCENTAGE) VALUES (1, 1, 82), (1, 2, 18);
