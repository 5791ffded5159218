-- Base de référence GLOBAL (Base/GLOBAL.sdf) : unités, propriétés, protocoles, appareils et leurs options, version,
-- éléments de configuration. Le fichier .sdf est une base SQLite (stand-in SQL Server Compact, stubs/SqlServerCe) :
-- la construction de SOFT_BUSINESS le fabrique depuis ce script (cible MakeGlobalSdf : sqlite3 Base/GLOBAL.sdf < Sql/GLOBAL.sql).

CREATE TABLE VERSION (VR_NUM int PRIMARY KEY, VR_CODE nvarchar(50), VR_LIBELLE nvarchar(255));
INSERT INTO VERSION VALUES (1, '1.0', 'GLOBAL');

-- Unités : UN_ID est l'indice que les appareils donnent à l'unité d'une voie
CREATE TABLE UNITES (UN_KEY nvarchar(10) PRIMARY KEY, UN_GLOBALKEY nvarchar(20), UN_ID int, UN_DESI nvarchar(50));
INSERT INTO UNITES VALUES ('U0', 'AUCUNE', 0, '');
INSERT INTO UNITES VALUES ('U1', 'DEGC', 1, '°C');
INSERT INTO UNITES VALUES ('U2', 'DEGF', 2, '°F');
INSERT INTO UNITES VALUES ('U3', 'HR', 3, '%HR');
INSERT INTO UNITES VALUES ('U4', 'PA', 4, 'Pa');
INSERT INTO UNITES VALUES ('U5', 'MMH2O', 5, 'mmH2O');
INSERT INTO UNITES VALUES ('U6', 'INWG', 6, 'inWg');
INSERT INTO UNITES VALUES ('U7', 'MS', 7, 'm/s');
INSERT INTO UNITES VALUES ('U8', 'FPM', 8, 'fpm');
INSERT INTO UNITES VALUES ('U9', 'M3H', 9, 'm3/h');
INSERT INTO UNITES VALUES ('U10', 'PPM', 10, 'ppm');
INSERT INTO UNITES VALUES ('U11', 'MA', 11, 'mA');
INSERT INTO UNITES VALUES ('U12', 'V', 12, 'V');
INSERT INTO UNITES VALUES ('U13', 'HPA', 13, 'hPa');
INSERT INTO UNITES VALUES ('U23', 'OTHERS', 23, 'Pulse');

-- Protocoles de communication (P_NOM : nom que Business.OpenDialog reconnaît)
CREATE TABLE PROTOCOLES (P_KEY nvarchar(10) PRIMARY KEY, P_VALUE int, P_NOM nvarchar(50), P_ACTIVE bit, P_LABEL nvarchar(100), P_IMAGE nvarchar(255));
INSERT INTO PROTOCOLES VALUES ('P0', 0, 'MODBUS', 1, 'Modbus (liaison série)', NULL);
INSERT INTO PROTOCOLES VALUES ('P1', 1, 'RADIO FREQUENCE', 1, 'Radio fréquence (base USB)', NULL);
INSERT INTO PROTOCOLES VALUES ('P2', 2, 'TCP MODBUS', 1, 'Modbus TCP (Ethernet)', NULL);

-- Propriétés : domaines (DOMAINKIMO), unités des domaines et des appareils, unités et protocoles du logiciel, vitesses
CREATE TABLE PROPRIETES (PR_KEY nvarchar(100) PRIMARY KEY, PR_NAME nvarchar(100), PR_ACTIVE bit DEFAULT 1, PR_VALUE nvarchar(255),
    PR_INFO nvarchar(255), PR_INFOVERSION nvarchar(50), PR_SELECTED bit DEFAULT 0, PROPRIETESPR_KEY nvarchar(100),
    UNITES_UN_KEY nvarchar(10), SOFTS_S_KEY nvarchar(50), PROTOCOLES_P_KEY nvarchar(10),
    PR_COMMENTAIRE nvarchar(255), PR_IMAGE nvarchar(255), APPAREILSAP_CODE nvarchar(50));
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('TEMPERATURE', 'Température', '1', 'DOMAINKIMO');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('HYGROMETRIE', 'Hygrométrie', '2', 'DOMAINKIMO');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('PRESSION', 'Pression', '3', 'DOMAINKIMO');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('VITESSE', 'Vitesse d''air', '4', 'DOMAINKIMO');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('GAZ', 'Gaz', '5', 'DOMAINKIMO');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ELECTRIQUE', 'Signal électrique', '6', 'DOMAINKIMO');
-- unité/domaine ; PR_VALUE liste les appareils qui donnent l'unité
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, UNITES_UN_KEY) VALUES ('U1/TEMPERATURE', '°C', 'APPAREILS=NORNEREN_200;NORNEREN_300;NORNEREN_ATT300;NORNEREN_PF2013;', 'U1');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, UNITES_UN_KEY) VALUES ('U2/TEMPERATURE', '°F', 'APPAREILS=NORNEREN_200;NORNEREN_300;NORNEREN_ATT300;NORNEREN_PF2013;', 'U2');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, UNITES_UN_KEY) VALUES ('U3/HYGROMETRIE', '%HR', 'APPAREILS=NORNEREN_300;NORNEREN_PF2013;', 'U3');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, UNITES_UN_KEY) VALUES ('U4/PRESSION', 'Pa', 'APPAREILS=NORNEREN_CPE300;NORNEREN_CPE30;NORNEREN_PF2013;', 'U4');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, UNITES_UN_KEY) VALUES ('U5/PRESSION', 'mmH2O', 'APPAREILS=NORNEREN_CPE300;NORNEREN_CPE30;NORNEREN_PF2013;', 'U5');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, UNITES_UN_KEY) VALUES ('U6/PRESSION', 'inWg', 'APPAREILS=NORNEREN_CPE300;NORNEREN_CPE30;NORNEREN_PF2013;', 'U6');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, UNITES_UN_KEY) VALUES ('U13/PRESSION', 'hPa', 'APPAREILS=NORNEREN_CPE300;NORNEREN_PF2013;', 'U13');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, UNITES_UN_KEY) VALUES ('U7/VITESSE', 'm/s', 'APPAREILS=NORNEREN_CPE300;NORNEREN_PF2013;', 'U7');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, UNITES_UN_KEY) VALUES ('U8/VITESSE', 'fpm', 'APPAREILS=NORNEREN_CPE300;NORNEREN_PF2013;', 'U8');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, UNITES_UN_KEY) VALUES ('U9/VITESSE', 'm3/h', 'APPAREILS=NORNEREN_CPE300;NORNEREN_PF2013;', 'U9');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, UNITES_UN_KEY) VALUES ('U10/GAZ', 'ppm', 'APPAREILS=NORNEREN_PF2013;', 'U10');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, UNITES_UN_KEY) VALUES ('U11/ELECTRIQUE', 'mA', 'APPAREILS=ADAM_4017;NORNEREN_PF2013;', 'U11');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, UNITES_UN_KEY) VALUES ('U12/ELECTRIQUE', 'V', 'APPAREILS=ADAM_4017;NORNEREN_PF2013;', 'U12');
-- unités du logiciel OBLEVO (Unite.SqlLoadUnites, DeviceConfig.GetUnitsByApplication)
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, UNITES_UN_KEY, SOFTS_S_KEY) SELECT 'OBLEVO/' || UN_KEY, UN_DESI, UN_KEY, 'OBLEVO' FROM UNITES WHERE UN_KEY <> 'U0';
-- protocoles du logiciel (Protocole.SqlLoadSoftProtocoles("OBLEVO"))
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PROPRIETESPR_KEY, PROTOCOLES_P_KEY) VALUES ('OBLEVO_PROTOCOLES/P0', 'MODBUS', 'OBLEVO_PROTOCOLES', 'P0');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PROPRIETESPR_KEY, PROTOCOLES_P_KEY) VALUES ('OBLEVO_PROTOCOLES/P1', 'RADIO FREQUENCE', 'OBLEVO_PROTOCOLES', 'P1');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PROPRIETESPR_KEY, PROTOCOLES_P_KEY) VALUES ('OBLEVO_PROTOCOLES/P2', 'TCP MODBUS', 'OBLEVO_PROTOCOLES', 'P2');
-- vitesses de la liaison série (ParamIdent.SqlLoadSpeeds)
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PR_SELECTED, PROPRIETESPR_KEY) VALUES ('MODBUS_VITESSES/1200', '1200 bauds', '1200', 0, 'MODBUS_VITESSES');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PR_SELECTED, PROPRIETESPR_KEY) VALUES ('MODBUS_VITESSES/2400', '2400 bauds', '2400', 0, 'MODBUS_VITESSES');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PR_SELECTED, PROPRIETESPR_KEY) VALUES ('MODBUS_VITESSES/4800', '4800 bauds', '4800', 0, 'MODBUS_VITESSES');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PR_SELECTED, PROPRIETESPR_KEY) VALUES ('MODBUS_VITESSES/9600', '9600 bauds', '9600', 1, 'MODBUS_VITESSES');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PR_SELECTED, PROPRIETESPR_KEY) VALUES ('MODBUS_VITESSES/19200', '19200 bauds', '19200', 0, 'MODBUS_VITESSES');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PR_SELECTED, PROPRIETESPR_KEY) VALUES ('MODBUS_VITESSES/38400', '38400 bauds', '38400', 0, 'MODBUS_VITESSES');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PR_SELECTED, PROPRIETESPR_KEY) VALUES ('MODBUS_VITESSES/115200', '115200 bauds', '115200', 0, 'MODBUS_VITESSES');

-- Appareils (Slave) : fiche d'un modèle, trouvée par son code ou par la gamme et le domaine lus sur le bus
-- (domaine des PF2013 : domaine lu + 20). AP_HIDE : classe cachée (choisie par le protocole seulement).
CREATE TABLE APPAREILS (AP_KEY nvarchar(50) PRIMARY KEY, AP_CODE nvarchar(50), AP_NOM nvarchar(100), AP_CONSTRUCTEUR int,
    PROTOCOLES_P_KEY nvarchar(10), AP_IMAGE_NAME nvarchar(255), AP_VALUE int, AP_HIDE bit DEFAULT 0, AP_GAMME int, AP_DOMAINE int,
    AP_NBVOIES int, AP_NBVOYANTS int, AP_NBRELAIS int);
INSERT INTO APPAREILS VALUES ('NORNEREN_200', 'NORNEREN_200', 'TH200', 0, 'P0', NULL, 1, 0, 0, 1, 1, 2, 2);
INSERT INTO APPAREILS VALUES ('NORNEREN_300', 'NORNEREN_300', 'TH300', 0, 'P0', NULL, 2, 0, 1, 1, 2, 2, 2);
INSERT INTO APPAREILS VALUES ('NORNEREN_CPE300', 'NORNEREN_CPE300', 'CPE300', 0, 'P0', NULL, 3, 0, 2, 3, 2, 2, 2);
INSERT INTO APPAREILS VALUES ('NORNEREN_ATE300', 'NORNEREN_ATE300', 'ATE300', 0, 'P0', NULL, 4, 0, 4, 6, 3, 0, 0);
INSERT INTO APPAREILS VALUES ('NORNEREN_ATT300', 'NORNEREN_ATT300', 'ATT300', 0, 'P0', NULL, 5, 0, 8, 6, 3, 0, 0);
INSERT INTO APPAREILS VALUES ('NORNEREN_CPE30', 'NORNEREN_CPE30', 'CPE30', 0, 'P0', NULL, 6, 0, 9, 3, 1, 2, 1);
INSERT INTO APPAREILS VALUES ('NORNEREN_CPE310', 'NORNEREN_CPE310', 'CPE310', 0, 'P0', NULL, 7, 0, 3, 23, 4, 4, 4);
INSERT INTO APPAREILS VALUES ('NORNEREN_TH310', 'NORNEREN_TH310', 'TH310', 0, 'P0', NULL, 8, 0, 3, 21, 4, 4, 4);
INSERT INTO APPAREILS VALUES ('NORNEREN_CA310', 'NORNEREN_CA310', 'CA310', 0, 'P0', NULL, 9, 0, 3, 25, 4, 4, 4);
INSERT INTO APPAREILS VALUES ('ADAM_4017', 'ADAM_4017', 'ADAM 4017', 1, 'P0', NULL, 20, 0, 5, 6, 8, 0, 0);
INSERT INTO APPAREILS VALUES ('ADAM_4068', 'ADAM_4068', 'ADAM 4068', 1, 'P0', NULL, 21, 0, 5, 6, 8, 0, 8);
INSERT INTO APPAREILS VALUES ('ADAM_4015', 'ADAM_4015', 'ADAM 4015', 1, 'P0', NULL, 22, 0, 5, 6, 6, 0, 0);
INSERT INTO APPAREILS VALUES ('ADAM_4018', 'ADAM_4018', 'ADAM 4018', 1, 'P0', NULL, 23, 0, 5, 6, 8, 0, 0);
INSERT INTO APPAREILS VALUES ('ADAM_4051', 'ADAM_4051', 'ADAM 4051', 1, 'P0', NULL, 24, 0, 5, 6, 16, 0, 0);
INSERT INTO APPAREILS VALUES ('ADAM_4150', 'ADAM_4150', 'ADAM 4150', 1, 'P0', NULL, 25, 0, 5, 6, 7, 0, 0);
INSERT INTO APPAREILS VALUES ('KISTOCK_RF', 'KISTOCK_RF', 'Kistock RF', 0, 'P1', NULL, 30, 0, 3, 1, 4, 0, 0);
INSERT INTO APPAREILS VALUES ('BK-RF', 'BK-RF', 'BK-RF', 0, 'P1', NULL, 31, 1, 3, 0, 0, 0, 0);
-- enregistreur radio identifié par son code produit
INSERT INTO APPAREILS VALUES ('KISTOCK_RF_2105346', '2105346', 'Kistock RF 3 voies', 0, 'P1', NULL, 32, 0, 3, 1, 3, 0, 0);

-- Options des appareils (DeviceConfig.GetDeviceOptions) : OP_DEVICECODE est la clé de la famille (NORNEREN_200_300,
-- NORNEREN_PF2013) ou le code d'un appareil ; OP_ADRESSE l'adresse du registre Modbus, OP_FORMAT le format du texte lu.
CREATE TABLE OPTIONS (OP_DEVICECODE nvarchar(50), OP_CODE nvarchar(100), OP_KEY nvarchar(50), OP_NAME nvarchar(100),
    OP_ADRESSE nvarchar(20), OP_INDICE nvarchar(20), OP_TYPEDOTNET nvarchar(50), PROTOCOLES_P_KEY nvarchar(10),
    OP_CONSTRUCTEUR nvarchar(50), OP_PARENTKEY nvarchar(50), OP_FORMAT nvarchar(100), OP_VALUE nvarchar(255), OP_INFOVERSION nvarchar(50),
    PRIMARY KEY (OP_DEVICECODE, OP_CODE, PROTOCOLES_P_KEY));
INSERT INTO OPTIONS VALUES ('NORNEREN_200_300', 'NUMSERIE', 'NUMSERIE', 'Numéro de série', '40', '0', 'System.Int32', 'P0', 'Norneren', '', '00000000', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_200_300', 'NORNEREN_200_300_VALALARMES', 'VALALARMES', 'Valeurs des alarmes', '300', '0', 'System.Byte[]', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_200_300', 'NORNEREN_200_300_FORMATVOIES', 'FORMATVOIES', 'Format des voies', '220', '0', 'System.Byte[]', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_200_300', 'voieAlarme1', 'voieAlarme1', 'Voie de l''alarme 1', '320', '1', 'System.Int32', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_200_300', 'voieAlarme2', 'voieAlarme2', 'Voie de l''alarme 2', '328', '2', 'System.Int32', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_200_300', 'modeAlarme1', 'MODEALARME', 'Mode de l''alarme 1', '322', '1', 'System.Int32', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_200_300', 'modeAlarme2', 'MODEALARME', 'Mode de l''alarme 2', '330', '2', 'System.Int32', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_PF2013', 'NORNEREN_PF2013_NUMSERIE', 'NUMSERIE', 'Numéro de série', '1000', '0', 'System.String', 'P0', 'Norneren', '', '{0}{1:00}{2}{3}', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_PF2013', 'NORNEREN_PF2013_MODBUS', 'MODBUS', 'Base des voies', '7000', '0', 'System.Int32', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_PF2013', 'NORNEREN_PF2013_AFFICHEURMODE', 'AFFICHEURMODE', 'Mode d''affichage', '1800', '0', 'System.Int32', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_PF2013', 'NORNEREN_PF2013_PRESENCE', 'PRESENCE', 'Numéro d''esclave', '1500', '0', 'System.Int32', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_PF2013', 'NORNEREN_PF2013_VERSION', 'VERSION', 'Version', '1010', '0', 'System.String', 'P0', 'Norneren', '', '0.00', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_PF2013', 'NORNEREN_PF2013_OPTIONS', 'OPTIONS', 'Options', '1700', '0', 'System.Int32', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_PF2013', 'NORNEREN_PF2013_DEVICECODE', 'DEVICECODE', 'Code appareil', '1020', '0', 'System.String', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_PF2013', 'NORNEREN_PF2013_MODEALARME1', 'MODEALARME', 'modeAlarme1', '1600', '1', 'System.Byte[]', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_PF2013', 'NORNEREN_PF2013_MODEALARME2', 'MODEALARME', 'modeAlarme2', '1610', '2', 'System.Byte[]', 'P0', 'Norneren', '', '', '', '');

-- Eléments de configuration (ConfigElement)
CREATE TABLE CONFIG (CO_KEY nvarchar(100) PRIMARY KEY, CO_NAME nvarchar(100), APPAREILSAP_CODE nvarchar(50), RESEAURE_ID int,
    CO_VALUE nvarchar(1000), CONFIGCO_KEY nvarchar(100), CO_TYPE int);

-- Données de référence que lit Appareils (Poste_fixe_2013, Poste_fixe_2004, Module_ADAM, Kistock_RF).
-- APPAREILS.AP_IMAGE_NAME : clé de Ressources/Images_PF2013 ; PROPRIETES.PR_COMMENTAIRE : n° de gamme 1-4 ;
-- PROPRIETES.APPAREILSAP_CODE : code de l'appareil (code de base PF2013, en décimal).
-- Unités des PF2013 : UN_KEY = 'U' + (256 + octet d'unité de l'appareil), UN_ID = l'octet (Protocoles.Norneren.Module.Unites),
-- UN_DESI = libellé de Poste_fixe_2013.lblUnit ; U275 (256 + 0x13, Delta T) est le « DELTAT PSYCHROMETRIQUE » de RecupUnites.
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U272', 'C', 16, '°C');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U273', 'F', 17, '°F');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U274', 'K', 18, 'K');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U275', 'DELTA_T_C', 19, 'Delta T °C');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U276', 'DELTA_T_F', 20, 'Delta T °F');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U288', 'HR', 32, '%HR');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U289', 'G_KG', 33, 'g/Kg');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U290', 'KJ_KG', 34, 'Kj/Kg');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U291', 'C_TD', 35, '°C Td');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U292', 'F_TD', 36, '°F Td');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U293', 'C_TW', 37, '°C Tw');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U294', 'F_TW', 38, '°F Tw');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U295', 'G_PER_M3', 39, 'g/m3');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U304', 'BAR', 48, 'bar');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U305', 'PSI', 49, 'PSI');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U306', 'KPA', 50, 'kPa');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U307', 'INWG', 51, 'inWg');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U308', 'HPA', 52, 'hPa');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U309', 'MBAR', 53, 'mbar');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U310', 'MMHG', 54, 'mmHg');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U311', 'MMH2O', 55, 'mmH2O');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U312', 'DAPA', 56, 'daPa');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U313', 'PA', 57, 'Pa');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U320', 'M_S', 64, 'm/s');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U321', 'FPM', 65, 'fpm');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U322', 'KM_H', 66, 'km/h');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U323', 'MPH', 67, 'mph');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U336', 'M3_H', 80, 'm3/h');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U337', 'L_S', 81, 'l/s');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U338', 'CFM', 82, 'cfm');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U339', 'M3_S', 83, 'm3/s');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U340', 'NM3_H', 84, 'Nm3/h');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U341', 'DAM3_H', 85, 'dam3/h');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U352', 'HZ', 96, 'Hz');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U353', 'TR_MIN', 97, 'tr/min');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U354', 'RPM', 98, 'rpm');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U355', 'M_MIN', 99, 'm/min');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U356', 'IN_MIN', 100, 'in/min');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U368', 'PPM', 112, 'ppm');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U369', 'MG_M3', 113, 'mg/m3');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U370', 'MG_KWH', 114, 'mg/kWh');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U371', 'G_KWH', 115, 'g/kwh');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U372', 'G_GJ', 116, 'g/Gj');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U373', 'G_M3', 117, 'g/m3');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U374', 'POURCENTAGE', 118, '%');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U375', 'POURCENTAGE_LIE', 119, '% LIE');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U384', 'LUX', 128, 'lux');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U385', 'FC', 129, 'fc');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U386', 'W_M2', 130, 'W/m²');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U400', 'DB', 144, 'dB');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U416', 'MV', 160, 'mV');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U417', 'V', 161, 'V');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U418', 'UA', 162, 'µA');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U419', 'MA', 163, 'mA');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U420', 'A', 164, 'A');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U421', 'OHMS', 165, 'ohms');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U432', 'WBGT', 176, 'wbgt');
INSERT INTO UNITES (UN_KEY, UN_GLOBALKEY, UN_ID, UN_DESI) VALUES ('U433', 'W_M2_K', 177, 'W/m².K');
-- Plage des unités des PF2013 : SUBSTRING(PR_VALUE,1,4) et SUBSTRING(PR_VALUE,7,4)
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE) VALUES ('NORNEREN_PF2013_ALL_UNIT', 'Unités des PF2013', 'U256->U511');

-- Appareils PF2013 : AP_CODE = code de base (Poste_fixe_2013.codeBase) des codes produits que nomme le code ;
-- les noms sont ceux des commentaires du code, les images des blancs de Ressources/Images_PF2013.resx.
INSERT INTO APPAREILS (AP_KEY, AP_CODE, AP_NOM, AP_CONSTRUCTEUR, PROTOCOLES_P_KEY, AP_HIDE, AP_IMAGE_NAME, AP_VALUE) VALUES ('NORNEREN_PF2013_1091593760', '1091593760', 'PF-EV2013', 0, 'P2', 0, 'PF_EV2013', 40);
INSERT INTO APPAREILS (AP_KEY, AP_CODE, AP_NOM, AP_CONSTRUCTEUR, PROTOCOLES_P_KEY, AP_HIDE, AP_IMAGE_NAME, AP_VALUE) VALUES ('NORNEREN_PF2013_1093895776', '1093895776', 'CA310', 0, 'P2', 0, 'CA310', 41);
INSERT INTO APPAREILS (AP_KEY, AP_CODE, AP_NOM, AP_CONSTRUCTEUR, PROTOCOLES_P_KEY, AP_HIDE, AP_IMAGE_NAME, AP_VALUE) VALUES ('NORNEREN_PF2013_1093913184', '1093913184', 'ATE310', 0, 'P2', 0, 'ATE310', 42);
INSERT INTO APPAREILS (AP_KEY, AP_CODE, AP_NOM, AP_CONSTRUCTEUR, PROTOCOLES_P_KEY, AP_HIDE, AP_IMAGE_NAME, AP_VALUE) VALUES ('NORNEREN_PF2013_1096010432', '1096010432', 'MODULE-CT', 0, 'P2', 0, 'MODULE_CT', 43);
-- station de classe APV (7, Poste_fixe_2013.Classe), dont la fenêtre des options (FRM_optionsPF2013) montre le code option ;
-- nom choisi, sans image (aucune source dans le dépôt) : InterfaceConfigurateur/station_apv.txt
INSERT INTO APPAREILS (AP_KEY, AP_CODE, AP_NOM, AP_CONSTRUCTEUR, PROTOCOLES_P_KEY, AP_HIDE, AP_IMAGE_NAME, AP_VALUE) VALUES ('NORNEREN_PF2013_1097892416', '1097892416', 'APV', 0, 'P2', 0, NULL, 44);
-- Poste fixe 2004 : Poste_fixe_2004 cherche sa fiche par le code "NORNEREN_<désignation>" de DecodeCodeAppareil
INSERT INTO APPAREILS VALUES ('NORNEREN_TH300_2004', 'NORNEREN_TH300', 'TH300', 0, 'P0', NULL, 10, 1, 1, 0, 2, 2, 2);
-- unités du TH300 2004 (Poste_fixe_2004 : GetDeviceUnits("TH300", "OBLEVO")) : rang (INDICE) et format de chacune
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PR_INFO, UNITES_UN_KEY) VALUES ('PF2004_TH300/U1', '°C', 'APPAREILS=NORNEREN_TH300;|INDICE=0|', 'FORMAT=0,0|', 'U1');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PR_INFO, UNITES_UN_KEY) VALUES ('PF2004_TH300/U2', '°F', 'APPAREILS=NORNEREN_TH300;|INDICE=1|', 'FORMAT=0,0|', 'U2');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PR_INFO, UNITES_UN_KEY) VALUES ('PF2004_TH300/U3', '%HR', 'APPAREILS=NORNEREN_TH300;|INDICE=2|', 'FORMAT=0,0|', 'U3');
-- Gammes (min/max) des voies 1 à 4 (valeurs choisies : aucune source dans le dépôt) : PR_COMMENTAIRE = n° de la voie
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PR_COMMENTAIRE, PROPRIETESPR_KEY, APPAREILSAP_CODE) VALUES ('GAMME_PF2013_1091593760_1', 'Pression', '-500/500', '1', 'GAMME_PF2013', '1091593760');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PR_COMMENTAIRE, PROPRIETESPR_KEY, APPAREILSAP_CODE) VALUES ('GAMME_PF2013_1093895776_1', 'Voie 1', '0/100', '1', 'GAMME_PF2013', '1093895776');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PR_COMMENTAIRE, PROPRIETESPR_KEY, APPAREILSAP_CODE) VALUES ('GAMME_PF2013_1093895776_2', 'Voie 2', '-20/80', '2', 'GAMME_PF2013', '1093895776');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PR_COMMENTAIRE, PROPRIETESPR_KEY, APPAREILSAP_CODE) VALUES ('GAMME_PF2013_1093895776_3', 'Voie 3', '0/2000', '3', 'GAMME_PF2013', '1093895776');
-- Sondes du CA310 (Poste_fixe_2013.RecupSondes, RecupUnites) : 'V99:<code de la sonde>[<U + 256 + unité>(libellé|format)#...]'
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY, APPAREILSAP_CODE) VALUES ('SONDES_1093895776_1', 'Sonde température', 'V99:1096826880[272(°C|0,0)#273(°F|0,0)]', 'SONDES_PF2013', '1093895776');

-- Types d'entrée des modules ADAM (Module_ADAM.RecupBDDTypeEntree : PR_VALUE LIKE 'V99:<code>%') ; libellés de labelTypeCode
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_7', '4-20 mA', 'V99:7', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_8', '0-10 V', 'V99:8', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_9', '0-5 V', 'V99:9', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_10', '0-1 V', 'V99:10', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_11', '0-500 mV', 'V99:11', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_12', '0-150 mV', 'V99:12', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_13', '0-20 mA', 'V99:13', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_14', 'Thermocouple J', 'V99:14', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_15', 'Thermocouple K', 'V99:15', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_16', 'Thermocouple T', 'V99:16', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_17', 'Thermocouple E', 'V99:17', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_18', 'Thermocouple R', 'V99:18', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_19', 'Thermocouple S', 'V99:19', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_20', 'Thermocouple B', 'V99:20', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_32', 'PT100 IEC -50 150 °C', 'V99:32', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_33', 'PT100 IEC 0 100 °C', 'V99:33', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_34', 'PT100 IEC 0 200 °C', 'V99:34', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_35', 'PT100 IEC 0 400 °C', 'V99:35', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_36', 'PT100 IEC -200 200 °C', 'V99:36', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_37', 'PT100 JIS -50 150 °C', 'V99:37', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_38', 'PT100 JIS 0 100 °C', 'V99:38', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_39', 'PT100 JIS 0 200 °C', 'V99:39', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_40', 'PT100 JIS 0 400 °C', 'V99:40', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_41', 'PT100 JIS -200 200 °C', 'V99:41', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_42', 'PT1000 -40 160 °C', 'V99:42', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_48', 'Thermistor 3K', 'V99:48', 'ADAM_TYPECODE');
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY) VALUES ('ADAM_TYPECODE_49', 'Thermistor 10K', 'V99:49', 'ADAM_TYPECODE');

-- Options des appareils (DeviceConfig.GetDeviceOptions(clé, protocole)).
-- Kistock RF ("KISTOCK_RF", P1) : OP_ADRESSE = position dans l'en-tête de campagne (245 octets, lu par la commande 0xD0
-- ou 5 trames courtes 0xDA), OP_INDICE = taille ; positions de l'en-tête que décode aussi 005
-- (DeviceProtocoleNornerenKistockUsbRf, LectureEnteteCampagne), ADRESSE_FORMAT_V1..V3 = 67..69 de Kistock_RF.
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'NumSerie', 'NumSerie', 'NumSerie', '4', '4', 'System.Windows.Forms.Label', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'vSoft', 'vSoft', 'vSoft', '8', '4', 'System.Windows.Forms.Label', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'ModeF', 'ModeF', 'ModeF', '22', '1', 'System.Windows.Forms.TextBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'Loggage', 'Loggage', 'Loggage', '23', '1', 'System.Windows.Forms.TextBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'TypeDepart', 'TypeDepart', 'TypeDepart', '24', '1', 'System.Windows.Forms.ComboBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'ModeEnregistrement', 'ModeEnregistrement', 'ModeEnregistrement', '25', '1', 'System.Windows.Forms.ComboBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'NBValAEnreg', 'NBValAEnreg', 'NBValAEnreg', '26', '3', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'LedON', 'LedON', 'LedON', '29', '1', 'System.Windows.Forms.CheckBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'Intervalle1', 'Intervalle1', 'Intervalle1', '30', '3', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'Intervalle2', 'Intervalle2', 'Intervalle2', '33', '3', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'Intervalle3', 'Intervalle3', 'Intervalle3', '36', '3', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'AffVoie', 'AffVoie', 'AffVoie', '39', '1', 'System.Windows.Forms.CheckBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'DateDepart', 'DateDepart', 'DateDepart', '40', '6', 'System.Windows.Forms.DateTimePicker', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'DateFin', 'DateFin', 'DateFin', '49', '6', 'System.Windows.Forms.DateTimePicker', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'NbEnreg', 'NbEnreg', 'NbEnreg', '55', '3', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'UniteV1', 'UniteV1', 'UniteV1', '64', '1', 'System.Windows.Forms.ComboBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'SeuilBasV1', 'SeuilBasV1', 'SeuilBasV1', '70', '2', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'SeuilHautV1', 'SeuilHautV1', 'SeuilHautV1', '72', '2', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'MinConvV1', 'MinConvV1', 'MinConvV1', '82', '3', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'MaxConvV1', 'MaxConvV1', 'MaxConvV1', '85', '3', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'UniteConvV1', 'UniteConvV1', 'UniteConvV1', '88', '1', 'System.Windows.Forms.ComboBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'UniteLibreV1', 'UniteLibreV1', 'UniteLibreV1', '89', '6', 'System.Windows.Forms.TextBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'DecimalConvV1', 'DecimalConvV1', 'DecimalConvV1', '95', '1', 'System.Windows.Forms.ComboBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'SondeV1', 'SondeV1', 'SondeV1', '124', '1', 'System.Windows.Forms.ComboBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'NomV1', 'NomV1', 'NomV1', '127', '15', 'System.Windows.Forms.TextBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'tempEnrV1', 'tempEnrV1', 'tempEnrV1', '172', '1', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'UniteV2', 'UniteV2', 'UniteV2', '65', '1', 'System.Windows.Forms.ComboBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'SeuilBasV2', 'SeuilBasV2', 'SeuilBasV2', '74', '2', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'SeuilHautV2', 'SeuilHautV2', 'SeuilHautV2', '76', '2', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'MinConvV2', 'MinConvV2', 'MinConvV2', '96', '3', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'MaxConvV2', 'MaxConvV2', 'MaxConvV2', '99', '3', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'UniteConvV2', 'UniteConvV2', 'UniteConvV2', '102', '1', 'System.Windows.Forms.ComboBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'UniteLibreV2', 'UniteLibreV2', 'UniteLibreV2', '103', '6', 'System.Windows.Forms.TextBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'DecimalConvV2', 'DecimalConvV2', 'DecimalConvV2', '109', '1', 'System.Windows.Forms.ComboBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'SondeV2', 'SondeV2', 'SondeV2', '125', '1', 'System.Windows.Forms.ComboBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'NomV2', 'NomV2', 'NomV2', '142', '15', 'System.Windows.Forms.TextBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'tempEnrV2', 'tempEnrV2', 'tempEnrV2', '173', '1', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'UniteV3', 'UniteV3', 'UniteV3', '66', '1', 'System.Windows.Forms.ComboBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'SeuilBasV3', 'SeuilBasV3', 'SeuilBasV3', '78', '2', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'SeuilHautV3', 'SeuilHautV3', 'SeuilHautV3', '80', '2', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'MinConvV3', 'MinConvV3', 'MinConvV3', '110', '3', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'MaxConvV3', 'MaxConvV3', 'MaxConvV3', '113', '3', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'UniteConvV3', 'UniteConvV3', 'UniteConvV3', '116', '1', 'System.Windows.Forms.ComboBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'UniteLibreV3', 'UniteLibreV3', 'UniteLibreV3', '117', '6', 'System.Windows.Forms.TextBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'DecimalConvV3', 'DecimalConvV3', 'DecimalConvV3', '123', '1', 'System.Windows.Forms.ComboBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'SondeV3', 'SondeV3', 'SondeV3', '126', '1', 'System.Windows.Forms.ComboBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'NomV3', 'NomV3', 'NomV3', '157', '15', 'System.Windows.Forms.TextBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'tempEnrV3', 'tempEnrV3', 'tempEnrV3', '174', '1', 'System.Windows.Forms.NumericUpDown', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'NomCampagne', 'NomCampagne', 'NomCampagne', '175', '20', 'System.Windows.Forms.TextBox', 'P1', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('KISTOCK_RF', 'ComCampagne', 'ComCampagne', 'ComCampagne', '195', '50', 'System.Windows.Forms.TextBox', 'P1', 'Norneren', '', '', '', '');

-- PF2004 ("NORNEREN_<désignation de base>" de Poste_fixe_2004.DecodeCodeAppareil, P0) : mots de 2 registres Modbus ;
-- adresses choisies hors de celles que nomme le code (4, 0x08, 0x0580, 0x05A8/0x05AA, 0x0B00, 0x0B3C).
-- NumSerie et vSoft sont des Label (EnregistrerModifications n'écrit jamais un Label) ; typeEntree (ATT/ATE) : entrée analogique (0) ou numérique (1).
INSERT INTO OPTIONS VALUES ('NORNEREN_TH200', 'NumSerie', 'NumSerie', 'NumSerie', '12', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TH200', 'vSoft', 'vSoft', 'vSoft', '14', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TH200', 'NumEsclave', 'NumEsclave', 'NumEsclave', '16', '', 'System.Windows.Forms.NumericUpDown', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TH200', 'vitesseCom', 'vitesseCom', 'vitesseCom', '18', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TH200', 'uniteV1', 'uniteV1', 'uniteV1', '512', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TH200', 'uniteV2', 'uniteV2', 'uniteV2', '514', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TH200', 'virguleV1', 'virguleV1', 'virguleV1', '528', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TH200', 'virguleV2', 'virguleV2', 'virguleV2', '530', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TH300', 'NumSerie', 'NumSerie', 'NumSerie', '12', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TH300', 'vSoft', 'vSoft', 'vSoft', '14', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TH300', 'NumEsclave', 'NumEsclave', 'NumEsclave', '16', '', 'System.Windows.Forms.NumericUpDown', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TH300', 'vitesseCom', 'vitesseCom', 'vitesseCom', '18', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TH300', 'uniteV1', 'uniteV1', 'uniteV1', '512', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TH300', 'uniteV2', 'uniteV2', 'uniteV2', '514', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TH300', 'virguleV1', 'virguleV1', 'virguleV1', '528', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TH300', 'virguleV2', 'virguleV2', 'virguleV2', '530', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATE300', 'NumSerie', 'NumSerie', 'NumSerie', '12', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATE300', 'vSoft', 'vSoft', 'vSoft', '14', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATE300', 'NumEsclave', 'NumEsclave', 'NumEsclave', '16', '', 'System.Windows.Forms.NumericUpDown', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATE300', 'vitesseCom', 'vitesseCom', 'vitesseCom', '18', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATE300', 'uniteV1', 'uniteV1', 'uniteV1', '512', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATE300', 'uniteV2', 'uniteV2', 'uniteV2', '514', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATE300', 'virguleV1', 'virguleV1', 'virguleV1', '528', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATE300', 'virguleV2', 'virguleV2', 'virguleV2', '530', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATE300', 'typeEntree', 'typeEntree', 'typeEntree', '20', '', 'System.Windows.Forms.RadioButton', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATT300', 'NumSerie', 'NumSerie', 'NumSerie', '12', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATT300', 'vSoft', 'vSoft', 'vSoft', '14', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATT300', 'NumEsclave', 'NumEsclave', 'NumEsclave', '16', '', 'System.Windows.Forms.NumericUpDown', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATT300', 'vitesseCom', 'vitesseCom', 'vitesseCom', '18', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATT300', 'uniteV1', 'uniteV1', 'uniteV1', '512', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATT300', 'uniteV2', 'uniteV2', 'uniteV2', '514', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATT300', 'uniteV3', 'uniteV3', 'uniteV3', '516', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATT300', 'virguleV1', 'virguleV1', 'virguleV1', '528', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATT300', 'virguleV2', 'virguleV2', 'virguleV2', '530', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATT300', 'virguleV3', 'virguleV3', 'virguleV3', '532', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_ATT300', 'typeEntree', 'typeEntree', 'typeEntree', '20', '', 'System.Windows.Forms.RadioButton', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_THA300', 'NumSerie', 'NumSerie', 'NumSerie', '12', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_THA300', 'vSoft', 'vSoft', 'vSoft', '14', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_THA300', 'NumEsclave', 'NumEsclave', 'NumEsclave', '16', '', 'System.Windows.Forms.NumericUpDown', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_THA300', 'vitesseCom', 'vitesseCom', 'vitesseCom', '18', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_THA300', 'uniteV1', 'uniteV1', 'uniteV1', '512', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_THA300', 'uniteV2', 'uniteV2', 'uniteV2', '514', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_THA300', 'virguleV1', 'virguleV1', 'virguleV1', '528', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_THA300', 'virguleV2', 'virguleV2', 'virguleV2', '530', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CP20', 'NumSerie', 'NumSerie', 'NumSerie', '12', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CP20', 'vSoft', 'vSoft', 'vSoft', '14', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CP20', 'NumEsclave', 'NumEsclave', 'NumEsclave', '16', '', 'System.Windows.Forms.NumericUpDown', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CP20', 'vitesseCom', 'vitesseCom', 'vitesseCom', '18', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CP20', 'uniteV1', 'uniteV1', 'uniteV1', '512', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CP20', 'uniteV2', 'uniteV2', 'uniteV2', '514', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CP20', 'virguleV1', 'virguleV1', 'virguleV1', '528', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CP20', 'virguleV2', 'virguleV2', 'virguleV2', '530', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CP30', 'NumSerie', 'NumSerie', 'NumSerie', '12', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CP30', 'vSoft', 'vSoft', 'vSoft', '14', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CP30', 'NumEsclave', 'NumEsclave', 'NumEsclave', '16', '', 'System.Windows.Forms.NumericUpDown', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CP30', 'vitesseCom', 'vitesseCom', 'vitesseCom', '18', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CP30', 'uniteV1', 'uniteV1', 'uniteV1', '512', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CP30', 'uniteV2', 'uniteV2', 'uniteV2', '514', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CP30', 'virguleV1', 'virguleV1', 'virguleV1', '528', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CP30', 'virguleV2', 'virguleV2', 'virguleV2', '530', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPE30', 'NumSerie', 'NumSerie', 'NumSerie', '12', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPE30', 'vSoft', 'vSoft', 'vSoft', '14', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPE30', 'NumEsclave', 'NumEsclave', 'NumEsclave', '16', '', 'System.Windows.Forms.NumericUpDown', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPE30', 'vitesseCom', 'vitesseCom', 'vitesseCom', '18', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPE30', 'uniteV1', 'uniteV1', 'uniteV1', '512', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPE30', 'uniteV2', 'uniteV2', 'uniteV2', '514', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPE30', 'virguleV1', 'virguleV1', 'virguleV1', '528', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPE30', 'virguleV2', 'virguleV2', 'virguleV2', '530', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPA30', 'NumSerie', 'NumSerie', 'NumSerie', '12', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPA30', 'vSoft', 'vSoft', 'vSoft', '14', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPA30', 'NumEsclave', 'NumEsclave', 'NumEsclave', '16', '', 'System.Windows.Forms.NumericUpDown', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPA30', 'vitesseCom', 'vitesseCom', 'vitesseCom', '18', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPA30', 'uniteV1', 'uniteV1', 'uniteV1', '512', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPA30', 'uniteV2', 'uniteV2', 'uniteV2', '514', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPA30', 'virguleV1', 'virguleV1', 'virguleV1', '528', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPA30', 'virguleV2', 'virguleV2', 'virguleV2', '530', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_EPK30', 'NumSerie', 'NumSerie', 'NumSerie', '12', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_EPK30', 'vSoft', 'vSoft', 'vSoft', '14', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_EPK30', 'NumEsclave', 'NumEsclave', 'NumEsclave', '16', '', 'System.Windows.Forms.NumericUpDown', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_EPK30', 'vitesseCom', 'vitesseCom', 'vitesseCom', '18', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_EPK30', 'uniteV1', 'uniteV1', 'uniteV1', '512', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_EPK30', 'uniteV2', 'uniteV2', 'uniteV2', '514', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_EPK30', 'virguleV1', 'virguleV1', 'virguleV1', '528', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_EPK30', 'virguleV2', 'virguleV2', 'virguleV2', '530', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_HTP300', 'NumSerie', 'NumSerie', 'NumSerie', '12', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_HTP300', 'vSoft', 'vSoft', 'vSoft', '14', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_HTP300', 'NumEsclave', 'NumEsclave', 'NumEsclave', '16', '', 'System.Windows.Forms.NumericUpDown', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_HTP300', 'vitesseCom', 'vitesseCom', 'vitesseCom', '18', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_HTP300', 'uniteV1', 'uniteV1', 'uniteV1', '512', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_HTP300', 'uniteV2', 'uniteV2', 'uniteV2', '514', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_HTP300', 'virguleV1', 'virguleV1', 'virguleV1', '528', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_HTP300', 'virguleV2', 'virguleV2', 'virguleV2', '530', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPAZC', 'NumSerie', 'NumSerie', 'NumSerie', '12', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPAZC', 'vSoft', 'vSoft', 'vSoft', '14', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPAZC', 'NumEsclave', 'NumEsclave', 'NumEsclave', '16', '', 'System.Windows.Forms.NumericUpDown', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPAZC', 'vitesseCom', 'vitesseCom', 'vitesseCom', '18', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPAZC', 'uniteV1', 'uniteV1', 'uniteV1', '512', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPAZC', 'uniteV2', 'uniteV2', 'uniteV2', '514', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPAZC', 'virguleV1', 'virguleV1', 'virguleV1', '528', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CPAZC', 'virguleV2', 'virguleV2', 'virguleV2', '530', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV200', 'NumSerie', 'NumSerie', 'NumSerie', '12', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV200', 'vSoft', 'vSoft', 'vSoft', '14', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV200', 'NumEsclave', 'NumEsclave', 'NumEsclave', '16', '', 'System.Windows.Forms.NumericUpDown', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV200', 'vitesseCom', 'vitesseCom', 'vitesseCom', '18', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV200', 'uniteV1', 'uniteV1', 'uniteV1', '512', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV200', 'uniteV2', 'uniteV2', 'uniteV2', '514', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV200', 'virguleV1', 'virguleV1', 'virguleV1', '528', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV200', 'virguleV2', 'virguleV2', 'virguleV2', '530', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV210', 'NumSerie', 'NumSerie', 'NumSerie', '12', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV210', 'vSoft', 'vSoft', 'vSoft', '14', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV210', 'NumEsclave', 'NumEsclave', 'NumEsclave', '16', '', 'System.Windows.Forms.NumericUpDown', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV210', 'vitesseCom', 'vitesseCom', 'vitesseCom', '18', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV210', 'uniteV1', 'uniteV1', 'uniteV1', '512', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV210', 'uniteV2', 'uniteV2', 'uniteV2', '514', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV210', 'virguleV1', 'virguleV1', 'virguleV1', '528', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV210', 'virguleV2', 'virguleV2', 'virguleV2', '530', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV310', 'NumSerie', 'NumSerie', 'NumSerie', '12', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV310', 'vSoft', 'vSoft', 'vSoft', '14', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV310', 'NumEsclave', 'NumEsclave', 'NumEsclave', '16', '', 'System.Windows.Forms.NumericUpDown', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV310', 'vitesseCom', 'vitesseCom', 'vitesseCom', '18', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV310', 'uniteV1', 'uniteV1', 'uniteV1', '512', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV310', 'uniteV2', 'uniteV2', 'uniteV2', '514', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV310', 'virguleV1', 'virguleV1', 'virguleV1', '528', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_CTV310', 'virguleV2', 'virguleV2', 'virguleV2', '530', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TT300', 'NumSerie', 'NumSerie', 'NumSerie', '12', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TT300', 'vSoft', 'vSoft', 'vSoft', '14', '', 'System.Windows.Forms.Label', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TT300', 'NumEsclave', 'NumEsclave', 'NumEsclave', '16', '', 'System.Windows.Forms.NumericUpDown', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TT300', 'vitesseCom', 'vitesseCom', 'vitesseCom', '18', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TT300', 'uniteV1', 'uniteV1', 'uniteV1', '512', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TT300', 'uniteV2', 'uniteV2', 'uniteV2', '514', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TT300', 'virguleV1', 'virguleV1', 'virguleV1', '528', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('NORNEREN_TT300', 'virguleV2', 'virguleV2', 'virguleV2', '530', '', 'System.Windows.Forms.ComboBox', 'P0', 'Norneren', '', '', '', '');

-- PF2013 (code de base décimal ; P2 protocole natif, P0 Modbus) : registres natifs de Poste_fixe_2013 quand il les nomme
-- (gainClientV = 520 + 10(v-1), offsetClientV = 521 + 10(v-1)), choisis sinon ; registre Modbus = 10 x registre natif
-- (5200/5210, 1410/141, 1020). OP_TYPEDOTNET : type de la valeur lue en Modbus (IdentifierModbus).
INSERT INTO OPTIONS VALUES ('1091593760', 'date', 'date', 'date', '130', '', 'System.DateTime', 'P2', 'Norneren', '', 'dd/MM/yyyy', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'date', 'date', 'date', '1300', '', 'System.DateTime', 'P0', 'Norneren', '', 'dd/MM/yyyy', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'heure', 'heure', 'heure', '131', '', 'System.DateTime', 'P2', 'Norneren', '', 'HH:mm:ss', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'heure', 'heure', 'heure', '1310', '', 'System.DateTime', 'P0', 'Norneren', '', 'HH:mm:ss', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'Contraste', 'Contraste', 'Contraste', '150', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'Contraste', 'Contraste', 'Contraste', '1500', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'AdresseIP', 'AdresseIP', 'AdresseIP', '160', '', 'AdresseIP', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'AdresseIP', 'AdresseIP', 'AdresseIP', '1600', '', 'AdresseIP', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'Masque', 'Masque', 'Masque', '161', '', 'AdresseIP', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'Masque', 'Masque', 'Masque', '1610', '', 'AdresseIP', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'Passerelle', 'Passerelle', 'Passerelle', '162', '', 'AdresseIP', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'Passerelle', 'Passerelle', 'Passerelle', '1620', '', 'AdresseIP', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'gainClientV1', 'gainClientV1', 'gainClientV1', '520', '', 'System.Single', 'P2', 'Norneren', '', '0.000', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'gainClientV1', 'gainClientV1', 'gainClientV1', '5200', '', 'System.Single', 'P0', 'Norneren', '', '0.000', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'offsetClientV1', 'offsetClientV1', 'offsetClientV1', '521', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'offsetClientV1', 'offsetClientV1', 'offsetClientV1', '5210', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'uniteV1', 'uniteV1', 'uniteV1', '522', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'uniteV1', 'uniteV1', 'uniteV1', '5220', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'virguleV1', 'virguleV1', 'virguleV1', '523', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'virguleV1', 'virguleV1', 'virguleV1', '5230', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'minSortieV1', 'minSortieV1', 'minSortieV1', '302', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'minSortieV1', 'minSortieV1', 'minSortieV1', '3020', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'maxSortieV1', 'maxSortieV1', 'maxSortieV1', '303', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'maxSortieV1', 'maxSortieV1', 'maxSortieV1', '3030', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'TypeSortie1', 'TypeSortie1', 'TypeSortie1', '304', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'TypeSortie1', 'TypeSortie1', 'TypeSortie1', '3040', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'voieAlarme1', 'voieAlarme1', 'voieAlarme1', '400', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'voieAlarme1', 'voieAlarme1', 'voieAlarme1', '4000', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'modeAlarme1', 'modeAlarme1', 'modeAlarme1', '401', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'modeAlarme1', 'modeAlarme1', 'modeAlarme1', '4010', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'seuil1Alarme1', 'seuil1Alarme1', 'seuil1Alarme1', '402', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'seuil1Alarme1', 'seuil1Alarme1', 'seuil1Alarme1', '4020', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'seuil2Alarme1', 'seuil2Alarme1', 'seuil2Alarme1', '403', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'seuil2Alarme1', 'seuil2Alarme1', 'seuil2Alarme1', '4030', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'tempo1Alarme1', 'tempo1Alarme1', 'tempo1Alarme1', '404', '', 'System.Int16', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'tempo1Alarme1', 'tempo1Alarme1', 'tempo1Alarme1', '4040', '', 'System.Int16', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'date', 'date', 'date', '130', '', 'System.DateTime', 'P2', 'Norneren', '', 'dd/MM/yyyy', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'date', 'date', 'date', '1300', '', 'System.DateTime', 'P0', 'Norneren', '', 'dd/MM/yyyy', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'heure', 'heure', 'heure', '131', '', 'System.DateTime', 'P2', 'Norneren', '', 'HH:mm:ss', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'heure', 'heure', 'heure', '1310', '', 'System.DateTime', 'P0', 'Norneren', '', 'HH:mm:ss', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'Contraste', 'Contraste', 'Contraste', '150', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'Contraste', 'Contraste', 'Contraste', '1500', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
-- clavier du CA310 (GB_clavier, que Finalisation montre avec l'afficheur) : code clavier (codeSecurite, 141, que lisent
-- LireCode et EcrireCode), bip des touches, verrouillage et numéro de télécommande : registres choisis, libres (142 à 144)
INSERT INTO OPTIONS VALUES ('1093895776', 'codeSecurite', 'codeSecurite', 'codeSecurite', '141', '', 'System.Int16', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'codeSecurite', 'codeSecurite', 'codeSecurite', '1410', '', 'System.Int16', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'BipTouche', 'BipTouche', 'BipTouche', '142', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'BipTouche', 'BipTouche', 'BipTouche', '1420', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'BlocageClavier', 'BlocageClavier', 'BlocageClavier', '143', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'BlocageClavier', 'BlocageClavier', 'BlocageClavier', '1430', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'numTelecommande', 'numTelecommande', 'numTelecommande', '144', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'numTelecommande', 'numTelecommande', 'numTelecommande', '1440', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'AdresseIP', 'AdresseIP', 'AdresseIP', '160', '', 'AdresseIP', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'AdresseIP', 'AdresseIP', 'AdresseIP', '1600', '', 'AdresseIP', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'Masque', 'Masque', 'Masque', '161', '', 'AdresseIP', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'Masque', 'Masque', 'Masque', '1610', '', 'AdresseIP', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'Passerelle', 'Passerelle', 'Passerelle', '162', '', 'AdresseIP', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'Passerelle', 'Passerelle', 'Passerelle', '1620', '', 'AdresseIP', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'gainClientV1', 'gainClientV1', 'gainClientV1', '520', '', 'System.Single', 'P2', 'Norneren', '', '0.000', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'gainClientV1', 'gainClientV1', 'gainClientV1', '5200', '', 'System.Single', 'P0', 'Norneren', '', '0.000', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'offsetClientV1', 'offsetClientV1', 'offsetClientV1', '521', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'offsetClientV1', 'offsetClientV1', 'offsetClientV1', '5210', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'uniteV1', 'uniteV1', 'uniteV1', '522', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'uniteV1', 'uniteV1', 'uniteV1', '5220', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'virguleV1', 'virguleV1', 'virguleV1', '523', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'virguleV1', 'virguleV1', 'virguleV1', '5230', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'minSortieV1', 'minSortieV1', 'minSortieV1', '302', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'minSortieV1', 'minSortieV1', 'minSortieV1', '3020', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'maxSortieV1', 'maxSortieV1', 'maxSortieV1', '303', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'maxSortieV1', 'maxSortieV1', 'maxSortieV1', '3030', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'TypeSortie1', 'TypeSortie1', 'TypeSortie1', '304', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'TypeSortie1', 'TypeSortie1', 'TypeSortie1', '3040', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'gainClientV2', 'gainClientV2', 'gainClientV2', '530', '', 'System.Single', 'P2', 'Norneren', '', '0.000', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'gainClientV2', 'gainClientV2', 'gainClientV2', '5300', '', 'System.Single', 'P0', 'Norneren', '', '0.000', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'offsetClientV2', 'offsetClientV2', 'offsetClientV2', '531', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'offsetClientV2', 'offsetClientV2', 'offsetClientV2', '5310', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'uniteV2', 'uniteV2', 'uniteV2', '532', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'uniteV2', 'uniteV2', 'uniteV2', '5320', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'virguleV2', 'virguleV2', 'virguleV2', '533', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'virguleV2', 'virguleV2', 'virguleV2', '5330', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'minSortieV2', 'minSortieV2', 'minSortieV2', '312', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'minSortieV2', 'minSortieV2', 'minSortieV2', '3120', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'maxSortieV2', 'maxSortieV2', 'maxSortieV2', '313', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'maxSortieV2', 'maxSortieV2', 'maxSortieV2', '3130', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'TypeSortie2', 'TypeSortie2', 'TypeSortie2', '314', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'TypeSortie2', 'TypeSortie2', 'TypeSortie2', '3140', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'gainClientV3', 'gainClientV3', 'gainClientV3', '540', '', 'System.Single', 'P2', 'Norneren', '', '0.000', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'gainClientV3', 'gainClientV3', 'gainClientV3', '5400', '', 'System.Single', 'P0', 'Norneren', '', '0.000', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'offsetClientV3', 'offsetClientV3', 'offsetClientV3', '541', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'offsetClientV3', 'offsetClientV3', 'offsetClientV3', '5410', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'uniteV3', 'uniteV3', 'uniteV3', '542', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'uniteV3', 'uniteV3', 'uniteV3', '5420', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'virguleV3', 'virguleV3', 'virguleV3', '543', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'virguleV3', 'virguleV3', 'virguleV3', '5430', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'minSortieV3', 'minSortieV3', 'minSortieV3', '322', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'minSortieV3', 'minSortieV3', 'minSortieV3', '3220', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'maxSortieV3', 'maxSortieV3', 'maxSortieV3', '323', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'maxSortieV3', 'maxSortieV3', 'maxSortieV3', '3230', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'TypeSortie3', 'TypeSortie3', 'TypeSortie3', '324', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'TypeSortie3', 'TypeSortie3', 'TypeSortie3', '3240', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
-- voie 1 en service (3) ou non (0) : registre choisi, à la suite des réglages de la voie 1
INSERT INTO OPTIONS VALUES ('1093895776', 'activerV1', 'activerV1', 'activerV1', '524', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'activerV1', 'activerV1', 'activerV1', '5240', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'voieAlarme1', 'voieAlarme1', 'voieAlarme1', '400', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'voieAlarme1', 'voieAlarme1', 'voieAlarme1', '4000', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'modeAlarme1', 'modeAlarme1', 'modeAlarme1', '401', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'modeAlarme1', 'modeAlarme1', 'modeAlarme1', '4010', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'seuil1Alarme1', 'seuil1Alarme1', 'seuil1Alarme1', '402', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'seuil1Alarme1', 'seuil1Alarme1', 'seuil1Alarme1', '4020', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'seuil2Alarme1', 'seuil2Alarme1', 'seuil2Alarme1', '403', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'seuil2Alarme1', 'seuil2Alarme1', 'seuil2Alarme1', '4030', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'tempo1Alarme1', 'tempo1Alarme1', 'tempo1Alarme1', '404', '', 'System.Int16', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'tempo1Alarme1', 'tempo1Alarme1', 'tempo1Alarme1', '4040', '', 'System.Int16', 'P0', 'Norneren', '', '', '', '');
-- conditions de l'alarme (bits, FRM_conditionsAlarme) : registre choisi, à la suite des réglages de l'alarme
INSERT INTO OPTIONS VALUES ('1093895776', 'ConditionsAlarme1', 'ConditionsAlarme1', 'ConditionsAlarme1', '405', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'ConditionsAlarme1', 'ConditionsAlarme1', 'ConditionsAlarme1', '4050', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'voieAlarme2', 'voieAlarme2', 'voieAlarme2', '410', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'voieAlarme2', 'voieAlarme2', 'voieAlarme2', '4100', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'modeAlarme2', 'modeAlarme2', 'modeAlarme2', '411', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'modeAlarme2', 'modeAlarme2', 'modeAlarme2', '4110', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'seuil1Alarme2', 'seuil1Alarme2', 'seuil1Alarme2', '412', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'seuil1Alarme2', 'seuil1Alarme2', 'seuil1Alarme2', '4120', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'seuil2Alarme2', 'seuil2Alarme2', 'seuil2Alarme2', '413', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'seuil2Alarme2', 'seuil2Alarme2', 'seuil2Alarme2', '4130', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'tempo1Alarme2', 'tempo1Alarme2', 'tempo1Alarme2', '414', '', 'System.Int16', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'tempo1Alarme2', 'tempo1Alarme2', 'tempo1Alarme2', '4140', '', 'System.Int16', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'ConditionsAlarme2', 'ConditionsAlarme2', 'ConditionsAlarme2', '415', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'ConditionsAlarme2', 'ConditionsAlarme2', 'ConditionsAlarme2', '4150', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'voieAlarme3', 'voieAlarme3', 'voieAlarme3', '420', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'voieAlarme3', 'voieAlarme3', 'voieAlarme3', '4200', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'modeAlarme3', 'modeAlarme3', 'modeAlarme3', '421', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'modeAlarme3', 'modeAlarme3', 'modeAlarme3', '4210', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'seuil1Alarme3', 'seuil1Alarme3', 'seuil1Alarme3', '422', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'seuil1Alarme3', 'seuil1Alarme3', 'seuil1Alarme3', '4220', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'seuil2Alarme3', 'seuil2Alarme3', 'seuil2Alarme3', '423', '', 'System.Single', 'P2', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'seuil2Alarme3', 'seuil2Alarme3', 'seuil2Alarme3', '4230', '', 'System.Single', 'P0', 'Norneren', '', '0.0', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'tempo1Alarme3', 'tempo1Alarme3', 'tempo1Alarme3', '424', '', 'System.Int16', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'tempo1Alarme3', 'tempo1Alarme3', 'tempo1Alarme3', '4240', '', 'System.Int16', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'ConditionsAlarme3', 'ConditionsAlarme3', 'ConditionsAlarme3', '425', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'ConditionsAlarme3', 'ConditionsAlarme3', 'ConditionsAlarme3', '4250', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
-- communication des PF2013 (IdentifierInit en Modbus : NumSerie, vSoft, vitesseCom, NumEsclave ; IdentifierInitTCP en natif :
-- NumEsclave) : numéro de série et version près du code produit (1020) ; esclave et vitesse (indice de la liste 2400..115200) :
-- registres choisis, libres dans Poste_fixe_2013 (163 et 164)
INSERT INTO OPTIONS VALUES ('1091593760', 'NumSerie', 'NumSerie', 'NumSerie', '1000', '', 'NumSerie', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'vSoft', 'vSoft', 'vSoft', '1010', '', 'System.Single', 'P0', 'Norneren', '', '0.00', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'NumEsclave', 'NumEsclave', 'NumEsclave', '163', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'NumEsclave', 'NumEsclave', 'NumEsclave', '1630', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'vitesseCom', 'vitesseCom', 'vitesseCom', '164', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'vitesseCom', 'vitesseCom', 'vitesseCom', '1640', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'NumSerie', 'NumSerie', 'NumSerie', '1000', '', 'NumSerie', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'vSoft', 'vSoft', 'vSoft', '1010', '', 'System.Single', 'P0', 'Norneren', '', '0.00', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'NumEsclave', 'NumEsclave', 'NumEsclave', '163', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'NumEsclave', 'NumEsclave', 'NumEsclave', '1630', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'vitesseCom', 'vitesseCom', 'vitesseCom', '164', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'vitesseCom', 'vitesseCom', 'vitesseCom', '1640', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
-- options des PF2013 (Poste_fixe_2013.decodeOption : SQR, Modbus, sortie, Ethernet...) : registre 170 ; sondes du CA310
-- (classe 300) : code de la sonde 1 (Code_S1, 600) et sonde de chaque voie (capteurV1..3, 525, 535, 545 : 1 sonde 1,
-- 2 sonde 2, 3 module), dont les unités sont les lignes SONDES_ de PROPRIETES (Poste_fixe_2013.RecupUnites)
INSERT INTO OPTIONS VALUES ('1091593760', 'Options', 'Options', 'Options', '170', '', 'System.Int32', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1091593760', 'Options', 'Options', 'Options', '1700', '', 'System.Int32', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'Options', 'Options', 'Options', '170', '', 'System.Int32', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'Options', 'Options', 'Options', '1700', '', 'System.Int32', 'P0', 'Norneren', '', '', '', '');
-- la station APV : contraste de son afficheur et options
INSERT INTO OPTIONS VALUES ('1097892416', 'Contraste', 'Contraste', 'Contraste', '150', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1097892416', 'Contraste', 'Contraste', 'Contraste', '1500', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1097892416', 'Options', 'Options', 'Options', '170', '', 'System.Int32', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1097892416', 'Options', 'Options', 'Options', '1700', '', 'System.Int32', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'Code_S1', 'Code_S1', 'Code_S1', '600', '', 'System.Int32', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'Code_S1', 'Code_S1', 'Code_S1', '6000', '', 'System.Int32', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'capteurV1', 'capteurV1', 'capteurV1', '525', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'capteurV1', 'capteurV1', 'capteurV1', '5250', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'capteurV2', 'capteurV2', 'capteurV2', '535', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'capteurV2', 'capteurV2', 'capteurV2', '5350', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'capteurV3', 'capteurV3', 'capteurV3', '545', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'capteurV3', 'capteurV3', 'capteurV3', '5450', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');
-- type d'entrée du CA310 (typeEntree, que lit sa Finalisation) : analogique (0) ou numérique (1) ; registre choisi, libre (165)
INSERT INTO OPTIONS VALUES ('1093895776', 'typeEntree', 'typeEntree', 'typeEntree', '165', '', 'System.Byte', 'P2', 'Norneren', '', '', '', '');
INSERT INTO OPTIONS VALUES ('1093895776', 'typeEntree', 'typeEntree', 'typeEntree', '1650', '', 'System.Byte', 'P0', 'Norneren', '', '', '', '');

-- Modules ADAM (clé Module_ADAM.Type_Appareil, P0) : type d'entrée de chaque voie (un registre par voie à partir de 40201,
-- liste de Module_ADAM.RecupListeTypeCode)
INSERT INTO OPTIONS VALUES ('ADAM_4015', 'Type_Code_Channel', 'Type_Code_Channel', 'Type_Code_Channel', '40201', '0', 'System.Windows.Forms.ComboBox', 'P0', '', '', '', '', '');
INSERT INTO OPTIONS VALUES ('ADAM_4015T', 'Type_Code_Channel', 'Type_Code_Channel', 'Type_Code_Channel', '40201', '0', 'System.Windows.Forms.ComboBox', 'P0', '', '', '', '', '');
INSERT INTO OPTIONS VALUES ('ADAM_4017P', 'Type_Code_Channel', 'Type_Code_Channel', 'Type_Code_Channel', '40201', '0', 'System.Windows.Forms.ComboBox', 'P0', '', '', '', '', '');
INSERT INTO OPTIONS VALUES ('ADAM_4018P', 'Type_Code_Channel', 'Type_Code_Channel', 'Type_Code_Channel', '40201', '0', 'System.Windows.Forms.ComboBox', 'P0', '', '', '', '', '');
-- ADAM 4068 (8 sorties relais, voies de l'écran CTRL_tor) : un bit par voie active dans un registre (format BITARRAY)
INSERT INTO OPTIONS VALUES ('ADAM_4068', 'Channel_Enable', 'Channel_Enable', 'Channel_Enable', '40221', '', 'System.Windows.Forms.CheckBox', 'P0', '', '', 'BITARRAY', '', '');

-- Enregistreur Kistock RF KT60 RF IN (code produit 0x80C004) et la gamme de sa sonde (Slave.SqlLoadRanges) :
-- PR_NAME "SONDEINFO_voie,sonde,unité+100,nb" (Kistock_RF.Type_Sonde, Kistock_RF.Unites), PR_VALUE "min/max" par voie
INSERT INTO APPAREILS VALUES ('KISTOCK_RF_8437764', '8437764', 'KT60 RF IN', 0, 'P1', NULL, 33, 0, 3, 1, 1, 0, 0);
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY, APPAREILSAP_CODE) VALUES ('SONDEINFO/8437764/1,2,107,1', 'SONDEINFO_1,2,107,1', '-40/85', 'SONDEINFO', '8437764');
-- Enregistreur KTU210 RF EN (code produit 0x8042C6) : compteur d'impulsions (sonde 26, unité pulses 33) sur la voie 1
INSERT INTO APPAREILS VALUES ('KISTOCK_RF_8405702', '8405702', 'KTU210 RF EN', 0, 'P1', NULL, 34, 0, 3, 6, 1, 0, 0);
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY, APPAREILSAP_CODE) VALUES ('SONDEINFO/8405702/1,26,133,1', 'SONDEINFO_1,26,133,1', '0/65535', 'SONDEINFO', '8405702');
-- Enregistreur KP110 RF IN (code produit 0x804015) : entrée courant 4-20 mA (sonde 5, unité mA 23) sur la voie 1
INSERT INTO APPAREILS VALUES ('KISTOCK_RF_8405013', '8405013', 'KP110 RF IN', 0, 'P1', NULL, 35, 0, 3, 6, 1, 0, 0);
INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PROPRIETESPR_KEY, APPAREILSAP_CODE) VALUES ('SONDEINFO/8405013/1,5,123,1', 'SONDEINFO_1,5,123,1', '4/20', 'SONDEINFO', '8405013');
