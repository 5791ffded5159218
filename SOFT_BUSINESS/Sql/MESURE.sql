-- Base des mesures MESURE (PostgreSQL) : tables publiques, modèle des schémas de semaine et fonctions fc_* appelées
-- par SOFT_BUSINESS (Database, Acquisition, Alarm, Log). A passer sur la base "MESURE" :
--   createdb MESURE ; psql -d MESURE -f MESURE.sql      (le script peut être repassé : il remplace les fonctions)
-- Une semaine ISO est un schéma "sAAAASS" (année ISO, semaine ISO : s202651) qui porte MESURES, ALARMES, ALARMESHISTO,
-- ACQUISITIONS, TRACES et PURGES. Les fonctions appelées avec des paramètres nommés (Npgsql : "nom" := valeur)
-- portent les noms des paramètres du code.

CREATE TABLE IF NOT EXISTS public.VERSION (VR_NUM integer PRIMARY KEY, VR_CODE varchar(50), VR_LIBELLE varchar(255));
INSERT INTO public.VERSION (VR_NUM, VR_CODE, VR_LIBELLE) VALUES (1, '1.0', 'MESURE') ON CONFLICT (VR_NUM) DO NOTHING;

-- Tâches du service d'acquisition et commandes qu'il lit (100 pause, 101 activation, 102 rechargement)
CREATE TABLE IF NOT EXISTS public.MOTEURS (M_CODE varchar(50) PRIMARY KEY, M_NAME varchar(255) NOT NULL DEFAULT '',
    M_INTERVAL integer NOT NULL DEFAULT 0, M_COMMANDE integer NOT NULL DEFAULT 0, M_MAIL varchar(255) NOT NULL DEFAULT '',
    M_NBTRY integer NOT NULL DEFAULT 0, M_RESULT varchar(255), M_COMMANDE_AFTER varchar(50), M_DATECMD timestamp);

-- Paramètres généraux : une seule ligne (jointe au journal des alarmes)
CREATE TABLE IF NOT EXISTS public.PARAMS (PAR_1 varchar(255));
INSERT INTO public.PARAMS (PAR_1) SELECT '' WHERE NOT EXISTS (SELECT 1 FROM public.PARAMS);

-- Nom du schéma de la semaine d'une date
CREATE OR REPLACE FUNCTION public.fc_mesure_WeekSchemaName(date) RETURNS text AS
$$ SELECT 's' || to_char($1, 'IYYYIW') $$ LANGUAGE sql IMMUTABLE;

CREATE OR REPLACE FUNCTION public.fc_mesure_weeknumber(date) RETURNS integer AS
$$ SELECT extract(week FROM $1)::integer $$ LANGUAGE sql IMMUTABLE;

CREATE OR REPLACE FUNCTION public.fc_mesure_ExistWeekSchemaName(varchar) RETURNS text AS
$$ SELECT coalesce((SELECT nspname::text FROM pg_namespace WHERE nspname = lower($1)), '') $$ LANGUAGE sql STABLE;

CREATE OR REPLACE FUNCTION public.fc_mesure_ExistWeekSchema(date) RETURNS text AS
$$ SELECT public.fc_mesure_ExistWeekSchemaName(public.fc_mesure_WeekSchemaName($1)) $$ LANGUAGE sql STABLE;

-- Semaine de la date du jour, '' si elle n'est pas créée
CREATE OR REPLACE FUNCTION public.fc_mesure_GetCurrentSchema() RETURNS text AS
$$ SELECT public.fc_mesure_ExistWeekSchema(current_date) $$ LANGUAGE sql STABLE;

CREATE OR REPLACE FUNCTION public.fc_mesure_setschemapublic() RETURNS integer AS
$$ SELECT set_config('search_path', 'public', false); SELECT 1 $$ LANGUAGE sql;

CREATE OR REPLACE FUNCTION public.fc_mesure_SetSchemaWeek("par_1" varchar) RETURNS integer AS
$$ SELECT CASE WHEN public.fc_mesure_ExistWeekSchemaName($1) = '' THEN 0
          ELSE (SELECT 1 FROM (SELECT set_config('search_path', lower($1) || ',public', false)) s) END $$ LANGUAGE sql;

CREATE OR REPLACE FUNCTION public.fc_mesure_createweekschema(date) RETURNS text AS $$
BEGIN
    EXECUTE format('CREATE SCHEMA IF NOT EXISTS %I', public.fc_mesure_WeekSchemaName($1));
    RETURN public.fc_mesure_WeekSchemaName($1);
END $$ LANGUAGE plpgsql;

-- Tables d'une semaine (schéma créé par fc_mesure_createweekschema) ; chaque table a sa séquence dans le schéma
CREATE OR REPLACE FUNCTION public.fc_mesure_copytablesschema(date) RETURNS integer AS $$
DECLARE s text := public.fc_mesure_WeekSchemaName($1);
BEGIN
    IF public.fc_mesure_ExistWeekSchemaName(s) = '' THEN RETURN 0; END IF;
    EXECUTE format('CREATE TABLE IF NOT EXISTS %I.ACQUISITIONS (ACQ_ID bigserial PRIMARY KEY, ACQ_DATE timestamp NOT NULL,
        ACQ_HASHCODE varchar(255) DEFAULT '''', ACQ_CODE integer, ACQ_USER varchar(255) DEFAULT '''', ACQ_TYPE integer,
        ACQ_MESSAGEERREUR varchar(1000) DEFAULT '''', ACQ_MESSAGEINFO varchar(1000) DEFAULT '''', ACQ_SUPPRIME bit(1) NOT NULL DEFAULT B''0'',
        ACQ_NIVEAUPILE integer, ACQ_STATE integer NOT NULL DEFAULT 0, ACQ_PERCENTPROGRESS integer, ACQ_PERCENTSIGNAL integer,
        ACQ_NAME varchar(255) DEFAULT '''', ACQ_END timestamp, ACQ_AP_CODE varchar(50) DEFAULT '''', ACQ_AP_NUMBER integer NOT NULL DEFAULT 0,
        ACQ_PERIODE integer, ACQ_NBTRY integer, ACQ_NBECHECCOM integer NOT NULL DEFAULT 0, ACQ_MOTEUR varchar(50) DEFAULT '''')', s);
    EXECUTE format('CREATE TABLE IF NOT EXISTS %I.ALARMES (AL_ID bigserial PRIMARY KEY, AL_DATE timestamp NOT NULL, AL_MODE integer,
        AL_TYPE integer, AL_ETAT integer, AL_HASHCODE varchar(255) DEFAULT '''', AL_NOMFIC varchar(255) DEFAULT '''',
        AL_MSG_ACQUITTING varchar(1000), AL_USER_ACQUITTING varchar(255), AL_DATE_ACQUITTING timestamp, AL_TYPE_ACQUITTEMENT integer,
        AL_CONFIGTYPE integer, AL_IDSOFT numeric, AL_NUMSLAVE integer, AL_SLAVECODE varchar(50) DEFAULT '''', AL_NUMCHANNEL integer,
        AL_MSG varchar(1000) DEFAULT '''', AL_SEUIL varchar(255) DEFAULT '''')', s);
    EXECUTE format('CREATE TABLE IF NOT EXISTS %I.MESURES (MES_ID bigserial PRIMARY KEY, MES_DATE timestamp NOT NULL DEFAULT now(),
        MES_ACQUIRE timestamp NOT NULL, MES_VALEUR real, MES_ON_ALARME boolean NOT NULL DEFAULT false, MES_NUMSLAVE integer,
        MES_NUMCHANNEL integer, MES_HASHCODE varchar(255) DEFAULT '''', MES_TYPE integer, MES_UNITE varchar(50) DEFAULT '''',
        MES_AP_CODE varchar(50) DEFAULT '''', MES_VALEURORIGINE real, MES_SUPPRIME boolean NOT NULL DEFAULT false, MES_REFSONDE integer,
        MES_PRECISION integer, MES_UNITECODES varchar(100) DEFAULT '''', ACQUISITIONS_ACQ_ID numeric, ALARMES_AL_ID numeric,
        MES_PERSIST bit(1) NOT NULL DEFAULT B''0'')', s);
    EXECUTE format('CREATE TABLE IF NOT EXISTS %I.ALARMESHISTO (HISTO_ID bigserial PRIMARY KEY, ALARMES_AL_ID numeric NOT NULL,
        MESURES_MES_ID numeric NOT NULL, HISTO_DATE timestamp)', s);
    EXECUTE format('CREATE TABLE IF NOT EXISTS %I.TRACES (ID bigserial PRIMARY KEY, DATE timestamp NOT NULL, THREAD varchar(255),
        LEVEL varchar(50), LOGGER varchar(255), MESSAGE varchar(4000), EXCEPTION varchar(4000), USERNAME varchar(255),
        SOFTUSER varchar(255), SOFTINFOKEY varchar(1000), CUSTOM varchar(255), GRUP varchar(255), COMMENT varchar(4000),
        ACKNOWLEDGE integer NOT NULL DEFAULT 0)', s);
    EXECUTE format('CREATE TABLE IF NOT EXISTS %I.PURGES (PUR_ID bigserial PRIMARY KEY, PUR_DATE timestamp NOT NULL, PUR_START timestamp,
        PUR_END timestamp, PUR_MESURES boolean, PUR_ALARMES boolean, PUR_EVENTS boolean)', s);
    RETURN 1;
END $$ LANGUAGE plpgsql;

-- Semaine d'une date, créée avec ses tables si elle manque
CREATE OR REPLACE FUNCTION public.fc_mesure_WeekSchemaCreate(date) RETURNS text AS $$
BEGIN
    IF public.fc_mesure_ExistWeekSchema($1) = '' THEN
        PERFORM public.fc_mesure_createweekschema($1);
        PERFORM public.fc_mesure_copytablesschema($1);
    END IF;
    RETURN public.fc_mesure_WeekSchemaName($1);
END $$ LANGUAGE plpgsql;

CREATE OR REPLACE FUNCTION public.fc_mesure_DropWeek(varchar) RETURNS integer AS $$
BEGIN
    IF public.fc_mesure_ExistWeekSchemaName($1) = '' THEN RETURN 0; END IF;
    EXECUTE format('DROP SCHEMA %I CASCADE', lower($1));
    RETURN 1;
END $$ LANGUAGE plpgsql;

CREATE OR REPLACE FUNCTION public.fc_mesure_RenameWeek(varchar, varchar) RETURNS integer AS $$
BEGIN
    IF public.fc_mesure_ExistWeekSchemaName($1) = '' OR public.fc_mesure_ExistWeekSchemaName($2) <> '' THEN RETURN 0; END IF;
    EXECUTE format('ALTER SCHEMA %I RENAME TO %I', lower($1), lower($2));
    RETURN 1;
END $$ LANGUAGE plpgsql;

-- Semaines créées qui touchent la période
CREATE OR REPLACE FUNCTION public.fc_mesure_ListOfWeek(timestamp, timestamp) RETURNS TABLE (dbname text) AS
$$ SELECT nspname::text FROM pg_namespace
   WHERE nspname ~ '^s[0-9]{6}$' AND to_date(substr(nspname, 2), 'IYYYIW') <= $2 AND to_date(substr(nspname, 2), 'IYYYIW') + 7 > $1
   ORDER BY nspname $$ LANGUAGE sql STABLE;

-- Idem avec la place occupée (ko)
CREATE OR REPLACE FUNCTION public.fc_mesure_ListOfWeekArchive(timestamp, timestamp) RETURNS TABLE (dbname text, sum1 integer) AS
$$ SELECT w.dbname, coalesce((SELECT sum(pg_total_relation_size(c.oid)) / 1024 FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
                              WHERE n.nspname = w.dbname AND c.relkind = 'r'), 0)::integer
   FROM public.fc_mesure_ListOfWeek($1, $2) w $$ LANGUAGE sql STABLE;

-- Tâche d'acquisition (type de tâche) dans la semaine de sa date
CREATE OR REPLACE FUNCTION public.fc_acquisition_Insert("date" timestamp, "hashcode" varchar, "code" integer, "user" varchar, "name" varchar)
RETURNS numeric AS $$
DECLARE id numeric;
BEGIN
    EXECUTE format('INSERT INTO %I.ACQUISITIONS (ACQ_DATE, ACQ_HASHCODE, ACQ_CODE, ACQ_USER, ACQ_NAME) VALUES ($1, $2, $3, $4, $5) RETURNING ACQ_ID',
        public.fc_mesure_WeekSchemaCreate($1::date)) INTO id USING $1, $2, $3, $4, $5;
    RETURN id;
END $$ LANGUAGE plpgsql;

-- Acquisition d'un appareil dans la semaine donnée (celle de la date si elle est vide)
CREATE OR REPLACE FUNCTION public.fc_acquisition_Insert("date" timestamp, "hashcode" varchar, "type" integer, "user" varchar, "name" varchar,
    "apcode" varchar, "apnumber" integer, "periode" integer, "motorcode" varchar, "week" varchar, "acqcode" integer)
RETURNS numeric AS $$
DECLARE id numeric;
BEGIN
    EXECUTE format('INSERT INTO %I.ACQUISITIONS (ACQ_DATE, ACQ_HASHCODE, ACQ_TYPE, ACQ_USER, ACQ_NAME, ACQ_AP_CODE, ACQ_AP_NUMBER, ACQ_PERIODE,
        ACQ_MOTEUR, ACQ_CODE) VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10) RETURNING ACQ_ID',
        CASE WHEN coalesce($10, '') = '' THEN public.fc_mesure_WeekSchemaCreate($1::date) ELSE lower($10) END)
        INTO id USING $1, $2, $3, $4, $5, $6, $7, $8, $9, $11;
    RETURN id;
END $$ LANGUAGE plpgsql;

CREATE OR REPLACE FUNCTION public.fc_mesure_InsertAlarm("date" timestamp, "mode" integer, "type" integer, "etat" integer, "numslave" integer,
    "numchannel" integer, "alarmconfigtype" integer, "alidsoft" numeric, "codeslave" varchar, "message" varchar, "acknowledege" integer,
    "nomfic" varchar, "seuil" varchar)
RETURNS numeric AS $$
DECLARE id numeric;
BEGIN
    EXECUTE format('INSERT INTO %I.ALARMES (AL_DATE, AL_MODE, AL_TYPE, AL_ETAT, AL_NUMSLAVE, AL_NUMCHANNEL, AL_CONFIGTYPE, AL_IDSOFT,
        AL_SLAVECODE, AL_MSG, AL_TYPE_ACQUITTEMENT, AL_NOMFIC, AL_SEUIL) VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13) RETURNING AL_ID',
        public.fc_mesure_WeekSchemaCreate($1::date)) INTO id USING $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13;
    RETURN id;
END $$ LANGUAGE plpgsql;

CREATE OR REPLACE FUNCTION public.fc_mesure_InsertAlarmHisto("alarmid" numeric, "mesureid" numeric, "date" timestamp) RETURNS numeric AS $$
DECLARE id numeric;
BEGIN
    EXECUTE format('INSERT INTO %I.ALARMESHISTO (ALARMES_AL_ID, MESURES_MES_ID, HISTO_DATE) VALUES ($1, $2, $3) RETURNING HISTO_ID',
        public.fc_mesure_WeekSchemaCreate($3::date)) INTO id USING $1, $2, $3;
    RETURN id;
END $$ LANGUAGE plpgsql;

CREATE OR REPLACE FUNCTION public.fc_mesure_InsertLog("date" timestamp, "thread" varchar, "level" varchar, "logger" varchar, "message" varchar,
    "exception" varchar, "user" varchar, "custom" varchar, "softuser" varchar, "acknowledge" integer, "softinfokey" varchar, "group" varchar,
    "comment" varchar)
RETURNS numeric AS $$
DECLARE id numeric;
BEGIN
    EXECUTE format('INSERT INTO %I.TRACES (DATE, THREAD, LEVEL, LOGGER, MESSAGE, EXCEPTION, USERNAME, CUSTOM, SOFTUSER, ACKNOWLEDGE, SOFTINFOKEY,
        GRUP, COMMENT) VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13) RETURNING ID',
        public.fc_mesure_WeekSchemaCreate($1::date)) INTO id USING $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13;
    RETURN id;
END $$ LANGUAGE plpgsql;
