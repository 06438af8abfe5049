-- DBA_LIST: the inventory database of the site (tables, the report procedure and seed rows).
-- Plain T-SQL for SQL Server; the stand-in in stubs/SqlServer loads this same script at start.
CREATE DATABASE DBA_LIST;
GO
USE DBA_LIST;
GO

CREATE TABLE dbo.Users (
    ID INT IDENTITY(1,1) PRIMARY KEY,
    USERNAME VARCHAR(50) NOT NULL,
    PASSWORD VARBINARY(256) NOT NULL,
    ACCESS_LEVEL VARCHAR(50) NOT NULL,
    LAST_LOGGED_IN DATETIME NULL
);
GO

-- The grid shows an Edit button, then these columns in this order: DATE_MODIFIED is its cell 24.
CREATE TABLE dbo.Database_Details (
    ID INT IDENTITY(1,1) PRIMARY KEY,
    SERVER_TYPE VARCHAR(20) NOT NULL,
    LOCATION VARCHAR(50) NOT NULL,
    PRIVATE_IP VARCHAR(50) NULL,
    PUBLIC_IP VARCHAR(50) NULL,
    INSTANCE_NAME VARCHAR(100) NULL,
    DATABASE_NAME VARCHAR(100) NULL,
    PORT INT NULL,
    SYSTEM_NAME VARCHAR(100) NULL,
    ASSIGNMENT VARCHAR(50) NULL,
    REMARKS VARCHAR(500) NULL,
    STATUS VARCHAR(20) NULL,
    OPERATING_SYSTEM VARCHAR(20) NULL,
    OS_VERSION VARCHAR(50) NULL,
    DB_ENGINE VARCHAR(50) NULL,
    DB_VERSION VARCHAR(20) NULL,
    EDITION VARCHAR(50) NULL,
    CPU INT NULL,
    MEMORY_GB INT NULL,
    STORAGE_GB INT NULL,
    APPLICATION VARCHAR(100) NULL,
    OWNER VARCHAR(100) NULL,
    DATE_CREATED DATETIME NULL,
    DATE_MODIFIED DATETIME NULL
);
GO

-- One result set per report, as Chart.aspx and Statistics.aspx read them.
CREATE PROCEDURE dbo.SP_CHARTLIST @report VARCHAR(50)
AS
BEGIN
    IF @report = 'OVERALL'
        SELECT OPERATING_SYSTEM, COUNT(DISTINCT SYSTEM_NAME) AS SERVERS, COUNT(*) AS DATABASES_COUNT
        FROM dbo.Database_Details GROUP BY OPERATING_SYSTEM ORDER BY OPERATING_SYSTEM;
    IF @report = 'OVERALLWINDOWS'
        SELECT OS_VERSION, COUNT(DISTINCT SYSTEM_NAME) AS SERVERS, COUNT(*) AS DATABASES_COUNT
        FROM dbo.Database_Details WHERE OPERATING_SYSTEM = 'Windows' GROUP BY OS_VERSION ORDER BY OS_VERSION;
    IF @report = 'OVERALLLINUX'
        SELECT OS_VERSION, COUNT(DISTINCT SYSTEM_NAME) AS SERVERS, COUNT(*) AS DATABASES_COUNT
        FROM dbo.Database_Details WHERE OPERATING_SYSTEM = 'Linux' GROUP BY OS_VERSION ORDER BY OS_VERSION;
    IF @report = 'OVERALLLOCATION'
        SELECT LOCATION, COUNT(DISTINCT SYSTEM_NAME) AS SERVERS
        FROM dbo.Database_Details GROUP BY LOCATION ORDER BY LOCATION;
    IF @report = 'OVERALLSERVERTYPE'
        SELECT SERVER_TYPE, COUNT(DISTINCT SYSTEM_NAME) AS SERVERS
        FROM dbo.Database_Details GROUP BY SERVER_TYPE ORDER BY SERVER_TYPE;
    IF @report = 'OVERALLLOCSERVER'
        SELECT LOCATION, SERVER_TYPE, COUNT(DISTINCT SYSTEM_NAME) AS SERVERS
        FROM dbo.Database_Details GROUP BY LOCATION, SERVER_TYPE ORDER BY LOCATION, SERVER_TYPE;
    IF @report = 'OVERALLDBCREATED'
        SELECT YEAR(DATE_CREATED) AS YEAR, COUNT(*) AS TCreatedDB
        FROM dbo.Database_Details GROUP BY YEAR(DATE_CREATED) ORDER BY YEAR(DATE_CREATED);
    IF @report = 'OVERALLDBCREATED2'
        SELECT YEAR(DATE_CREATED) AS YEAR, ASSIGNMENT AS Assignment, COUNT(*) AS TCreatedDB
        FROM dbo.Database_Details GROUP BY YEAR(DATE_CREATED), ASSIGNMENT ORDER BY YEAR(DATE_CREATED), ASSIGNMENT;
    IF @report = 'OVERALLLSA'
        SELECT LOCATION, SERVER_TYPE, ASSIGNMENT, COUNT(*) AS DATABASES_COUNT
        FROM dbo.Database_Details GROUP BY LOCATION, SERVER_TYPE, ASSIGNMENT ORDER BY LOCATION, SERVER_TYPE, ASSIGNMENT;

    -- Per site: servers; servers per type; databases; databases per environment.
    IF @report IN ('CLOUD', 'EASTAVE', 'NOVA', 'RELPAD', 'CEBU')
        SELECT LOCATION, COUNT(DISTINCT SYSTEM_NAME) AS SERVERS
        FROM dbo.Database_Details WHERE LOCATION = @report GROUP BY LOCATION;
    IF @report IN ('CLOUD2', 'EASTAVE2', 'NOVA2', 'RELPAD2', 'CEBU2')
        SELECT LOCATION, SERVER_TYPE, COUNT(DISTINCT SYSTEM_NAME) AS SERVERS
        FROM dbo.Database_Details WHERE CONCAT(LOCATION, '2') = @report GROUP BY LOCATION, SERVER_TYPE ORDER BY SERVER_TYPE;
    IF @report IN ('CLOUD3', 'EASTAVE3', 'NOVA3', 'RELPAD3', 'CEBU3')
        SELECT COUNT(*) AS DATABASES_COUNT
        FROM dbo.Database_Details WHERE CONCAT(LOCATION, '3') = @report;
    IF @report IN ('CLOUD4', 'EASTAVE4', 'NOVA4', 'RELPAD4', 'CEBU4')
        SELECT ASSIGNMENT, COUNT(*) AS DATABASES_COUNT
        FROM dbo.Database_Details WHERE CONCAT(LOCATION, '4') = @report GROUP BY ASSIGNMENT ORDER BY ASSIGNMENT;

    -- Online records only.
    IF @report = 'OVERALLSERVERTYPEONLINE'
        SELECT SERVER_TYPE, COUNT(DISTINCT SYSTEM_NAME) AS SERVERS, COUNT(*) AS DATABASES_COUNT
        FROM dbo.Database_Details WHERE STATUS = 'Online' GROUP BY SERVER_TYPE ORDER BY SERVER_TYPE;
    IF @report = 'OVERALLASSIGNMENTONLINE'
        SELECT ASSIGNMENT, COUNT(*) AS DATABASES_COUNT
        FROM dbo.Database_Details WHERE STATUS = 'Online' GROUP BY ASSIGNMENT ORDER BY ASSIGNMENT;
    IF @report = 'OVERALLSERVERTYPEPRODONLINE'
        SELECT SERVER_TYPE, COUNT(*) AS DATABASES_COUNT
        FROM dbo.Database_Details WHERE STATUS = 'Online' AND ASSIGNMENT = 'Production' GROUP BY SERVER_TYPE ORDER BY SERVER_TYPE;
    IF @report = 'OVERALLLOCSERVERONLINE'
        SELECT LOCATION, SERVER_TYPE, COUNT(*) AS DATABASES_COUNT
        FROM dbo.Database_Details WHERE STATUS = 'Online' GROUP BY LOCATION, SERVER_TYPE ORDER BY LOCATION, SERVER_TYPE;
END
GO

INSERT INTO dbo.Users (USERNAME, PASSWORD, ACCESS_LEVEL) VALUES
    ('admin', EncryptByPassPhrase('key', 'Admin#2024'), 'Administrator'),
    ('viewer', EncryptByPassPhrase('key', 'Viewer#2024'), 'Read Only');
GO

INSERT INTO dbo.Database_Details (SERVER_TYPE, LOCATION, PRIVATE_IP, PUBLIC_IP, INSTANCE_NAME, DATABASE_NAME, PORT,
    SYSTEM_NAME, ASSIGNMENT, REMARKS, STATUS, OPERATING_SYSTEM, OS_VERSION, DB_ENGINE, DB_VERSION, EDITION, CPU,
    MEMORY_GB, STORAGE_GB, APPLICATION, OWNER, DATE_CREATED, DATE_MODIFIED) VALUES
    ('AWS', 'CLOUD', '192.0.2.10', '203.0.113.10', 'MSSQLSERVER', 'REPORTING_DB', 1433, 'aws-web-db01', 'Production', '-', 'Online', 'Windows', 'Windows Server 2019', 'SQL Server', '2022', 'Enterprise', 8, 32, 1000, 'Reporting', 'Infra Team', '2022-03-04T09:00:00', '2025-05-05T17:30:00'),
    ('AWS', 'CLOUD', '192.0.2.10', '203.0.113.10', 'MSSQLSERVER', 'CRM_DB', 1433, 'aws-web-db01', 'Pre-Production', 'Monthly patching', 'Online', 'Windows', 'Windows Server 2019', 'SQL Server', '2022', 'Enterprise', 8, 32, 1000, 'CRM', 'DBA Team', '2022-07-15T09:00:00', '2023-10-01T17:30:00'),
    ('AWS', 'CLOUD', '192.0.2.10', '203.0.113.10', 'MSSQLSERVER', 'INTRANET_DB', 1433, 'aws-web-db01', 'Old Production', '-', 'Offline', 'Windows', 'Windows Server 2019', 'SQL Server', '2022', 'Enterprise', 8, 32, 1000, 'Intranet', 'DBA Team', '2018-04-08T09:00:00', '2018-08-11T17:30:00'),
    ('AWS', 'CLOUD', '192.0.2.11', '203.0.113.11', 'MSSQLSERVER', 'CRM_DB', 1433, 'aws-erp-db01', 'Staging', '-', 'Online', 'Windows', 'Windows Server 2022', 'SQL Server', '2016', 'Enterprise', 8, 32, 250, 'CRM', 'Apps Team', '2022-02-23T09:00:00', '2024-06-25T17:30:00'),
    ('AWS', 'CLOUD', '192.0.2.11', '203.0.113.11', 'MSSQLSERVER', 'REPORTING_DB', 1433, 'aws-erp-db01', 'Development', '-', 'Offline', 'Windows', 'Windows Server 2022', 'SQL Server', '2016', 'Enterprise', 8, 32, 250, 'Reporting', 'DBA Team', '2022-02-13T09:00:00', '2022-05-13T17:30:00'),
    ('AWS', 'CLOUD', '192.0.2.11', '203.0.113.11', 'MSSQLSERVER', 'INVENTORY_DB', 1433, 'aws-erp-db01', 'DR', 'Read replica', 'Online', 'Windows', 'Windows Server 2022', 'SQL Server', '2016', 'Enterprise', 8, 32, 250, 'Inventory', 'Apps Team', '2018-04-07T09:00:00', '2018-08-13T17:30:00'),
    ('AWS', 'CLOUD', '192.0.2.12', '203.0.113.12', 'MSSQLSERVER', 'INVENTORY_DB', 1433, 'aws-bi-db01', '-', '-', 'Offline', 'Linux', 'Ubuntu 22.04', 'SQL Server', '2022', 'Standard', 16, 64, 500, 'Inventory', 'DBA Team', '2020-06-01T09:00:00', '2023-02-05T17:30:00'),
    ('AWS', 'CLOUD', '192.0.2.12', '203.0.113.12', 'MSSQLSERVER', 'PAYROLL_DB', 1433, 'aws-bi-db01', 'Production', '-', 'Offline', 'Linux', 'Ubuntu 22.04', 'SQL Server', '2022', 'Standard', 16, 64, 500, 'Payroll', 'Infra Team', '2021-08-06T09:00:00', '2025-04-15T17:30:00'),
    ('Physical', 'EASTAVE', '192.0.2.13', '-', 'MSSQLSERVER', 'HR_DB', 1433, 'ea-sql01', 'Production', '-', 'Online', 'Windows', 'Windows Server 2016', 'SQL Server', '2019', 'Enterprise', 4, 16, 500, 'HR', 'Infra Team', '2024-10-10T09:00:00', '2024-10-10T09:00:00'),
    ('Physical', 'EASTAVE', '192.0.2.13', '-', 'MSSQLSERVER', 'CRM_DB', 1433, 'ea-sql01', 'Pre-Production', '-', 'Online', 'Windows', 'Windows Server 2016', 'SQL Server', '2019', 'Enterprise', 4, 16, 500, 'CRM', 'Infra Team', '2018-01-05T09:00:00', '2021-08-09T17:30:00'),
    ('Physical', 'EASTAVE', '192.0.2.13', '-', 'MSSQLSERVER', 'PAYROLL_DB', 1433, 'ea-sql01', 'Old Production', '-', 'Offline', 'Windows', 'Windows Server 2016', 'SQL Server', '2019', 'Enterprise', 4, 16, 500, 'Payroll', 'Infra Team', '2020-05-13T09:00:00', '2020-05-13T09:00:00'),
    ('Physical', 'EASTAVE', '192.0.2.14', '-', 'MSSQLSERVER', 'LEDGER_DB', 1433, 'ea-sql02', 'Staging', '-', 'Online', 'Windows', 'Windows Server 2016', 'SQL Server', '2016', 'Enterprise', 8, 32, 1000, 'Ledger', 'DBA Team', '2021-10-05T09:00:00', '2024-03-21T17:30:00'),
    ('Physical', 'EASTAVE', '192.0.2.14', '-', 'MSSQLSERVER', 'CRM_DB', 1433, 'ea-sql02', 'Development', 'Backup to tape', 'Online', 'Windows', 'Windows Server 2016', 'SQL Server', '2016', 'Enterprise', 8, 32, 1000, 'CRM', 'Infra Team', '2019-12-07T09:00:00', '2020-12-21T17:30:00'),
    ('VM', 'EASTAVE', '192.0.2.15', '-', 'MSSQLSERVER', 'CRM_DB', 1433, 'ea-vsql01', 'DR', '-', 'Offline', 'Windows', 'Windows Server 2019', 'SQL Server', '2019', 'Standard', 8, 32, 250, 'CRM', 'Infra Team', '2020-04-24T09:00:00', '2025-07-09T17:30:00'),
    ('VM', 'EASTAVE', '192.0.2.15', '-', 'MSSQLSERVER', 'PAYROLL_DB', 1433, 'ea-vsql01', '-', '-', 'Offline', 'Windows', 'Windows Server 2019', 'SQL Server', '2019', 'Standard', 8, 32, 250, 'Payroll', 'Apps Team', '2021-05-17T09:00:00', '2022-12-03T17:30:00'),
    ('VM', 'EASTAVE', '192.0.2.16', '-', 'postgresql', 'PAYROLL_DB', 5432, 'ea-vpg01', 'Production', '-', 'Online', 'Linux', 'Ubuntu 22.04', 'PostgreSQL', '15', 'Community', 4, 16, 1000, 'Payroll', 'DBA Team', '2019-01-02T09:00:00', '2020-05-12T17:30:00'),
    ('VM', 'EASTAVE', '192.0.2.16', '-', 'postgresql', 'LEDGER_DB', 5432, 'ea-vpg01', 'Pre-Production', '-', 'Offline', 'Linux', 'Ubuntu 22.04', 'PostgreSQL', '15', 'Community', 4, 16, 1000, 'Ledger', 'DBA Team', '2019-08-11T09:00:00', '2024-12-23T17:30:00'),
    ('VM', 'EASTAVE', '192.0.2.16', '-', 'postgresql', 'BILLING_DB', 5432, 'ea-vpg01', 'Old Production', '-', 'Offline', 'Linux', 'Ubuntu 22.04', 'PostgreSQL', '15', 'Community', 4, 16, 1000, 'Billing', 'DBA Team', '2022-01-01T09:00:00', '2025-06-23T17:30:00'),
    ('Physical', 'NOVA', '192.0.2.17', '-', 'MSSQLSERVER', 'INTRANET_DB', 1433, 'nova-sql01', 'Production', 'Backup to tape', 'Online', 'Windows', 'Windows Server 2016', 'SQL Server', '2022', 'Standard', 8, 32, 250, 'Intranet', 'Apps Team', '2018-08-18T09:00:00', '2023-12-02T17:30:00'),
    ('Physical', 'NOVA', '192.0.2.17', '-', 'MSSQLSERVER', 'BILLING_DB', 1433, 'nova-sql01', 'Pre-Production', '-', 'Online', 'Windows', 'Windows Server 2016', 'SQL Server', '2022', 'Standard', 8, 32, 250, 'Billing', 'DBA Team', '2023-08-03T09:00:00', '2024-01-28T17:30:00'),
    ('Physical', 'NOVA', '192.0.2.17', '-', 'MSSQLSERVER', 'CRM_DB', 1433, 'nova-sql01', 'Old Production', 'Monthly patching', 'Offline', 'Windows', 'Windows Server 2016', 'SQL Server', '2022', 'Standard', 8, 32, 250, 'CRM', 'DBA Team', '2022-11-13T09:00:00', '2025-10-01T17:30:00'),
    ('VM', 'NOVA', '192.0.2.18', '-', 'MSSQLSERVER', 'INVENTORY_DB', 1433, 'nova-vsql01', 'Staging', '-', 'Online', 'Windows', 'Windows Server 2022', 'SQL Server', '2016', 'Enterprise', 8, 32, 1000, 'Inventory', 'Infra Team', '2023-10-15T09:00:00', '2024-08-27T17:30:00'),
    ('VM', 'NOVA', '192.0.2.18', '-', 'MSSQLSERVER', 'REPORTING_DB', 1433, 'nova-vsql01', 'Development', '-', 'Online', 'Windows', 'Windows Server 2022', 'SQL Server', '2016', 'Enterprise', 8, 32, 1000, 'Reporting', 'Infra Team', '2018-05-20T09:00:00', '2019-08-01T17:30:00'),
    ('VM', 'NOVA', '192.0.2.19', '-', 'mysql', 'INVENTORY_DB', 3306, 'nova-vmy01', 'DR', 'Read replica', 'Online', 'Linux', 'Ubuntu 22.04', 'MySQL', '8.0', 'Community', 8, 32, 250, 'Inventory', 'DBA Team', '2022-04-17T09:00:00', '2023-06-22T17:30:00'),
    ('VM', 'NOVA', '192.0.2.19', '-', 'mysql', 'BILLING_DB', 3306, 'nova-vmy01', '-', '-', 'Offline', 'Linux', 'Ubuntu 22.04', 'MySQL', '8.0', 'Community', 8, 32, 250, 'Billing', 'DBA Team', '2020-07-22T09:00:00', '2022-04-21T17:30:00'),
    ('Physical', 'RELPAD', '192.0.2.20', '-', 'MSSQLSERVER', 'REPORTING_DB', 1433, 'rp-sql01', 'Production', '-', 'Online', 'Windows', 'Windows Server 2016', 'SQL Server', '2019', 'Standard', 16, 64, 500, 'Reporting', 'Apps Team', '2024-01-23T09:00:00', '2024-05-27T17:30:00'),
    ('Physical', 'RELPAD', '192.0.2.20', '-', 'MSSQLSERVER', 'CRM_DB', 1433, 'rp-sql01', 'Pre-Production', 'Read replica', 'Online', 'Windows', 'Windows Server 2016', 'SQL Server', '2019', 'Standard', 16, 64, 500, 'CRM', 'Apps Team', '2019-07-13T09:00:00', '2024-09-16T17:30:00'),
    ('Physical', 'RELPAD', '192.0.2.20', '-', 'MSSQLSERVER', 'HR_DB', 1433, 'rp-sql01', 'Old Production', '-', 'Offline', 'Windows', 'Windows Server 2016', 'SQL Server', '2019', 'Standard', 16, 64, 500, 'HR', 'Apps Team', '2018-01-09T09:00:00', '2018-11-23T17:30:00'),
    ('Physical', 'RELPAD', '192.0.2.20', '-', 'MSSQLSERVER', 'LEDGER_DB', 1433, 'rp-sql01', 'Staging', '-', 'Online', 'Windows', 'Windows Server 2016', 'SQL Server', '2019', 'Standard', 16, 64, 500, 'Ledger', 'Apps Team', '2024-10-01T09:00:00', '2024-10-01T09:00:00'),
    ('VM', 'RELPAD', '192.0.2.21', '-', 'MSSQLSERVER', 'LEDGER_DB', 1433, 'rp-vsql01', 'Development', 'Migrating to AWS', 'Online', 'Windows', 'Windows Server 2016', 'SQL Server', '2016', 'Standard', 16, 64, 250, 'Ledger', 'DBA Team', '2023-06-03T09:00:00', '2025-04-07T17:30:00'),
    ('VM', 'RELPAD', '192.0.2.21', '-', 'MSSQLSERVER', 'PAYROLL_DB', 1433, 'rp-vsql01', 'DR', '-', 'Online', 'Windows', 'Windows Server 2016', 'SQL Server', '2016', 'Standard', 16, 64, 250, 'Payroll', 'Apps Team', '2024-08-18T09:00:00', '2024-08-18T09:00:00'),
    ('VM', 'RELPAD', '192.0.2.21', '-', 'MSSQLSERVER', 'INVENTORY_DB', 1433, 'rp-vsql01', '-', 'Backup to tape', 'Offline', 'Windows', 'Windows Server 2016', 'SQL Server', '2016', 'Standard', 16, 64, 250, 'Inventory', 'DBA Team', '2022-12-17T09:00:00', '2023-07-28T17:30:00'),
    ('Physical', 'CEBU', '192.0.2.22', '-', 'MSSQLSERVER', 'LEDGER_DB', 1433, 'cebu-sql01', 'Production', 'Backup to tape', 'Online', 'Windows', 'Windows Server 2019', 'SQL Server', '2022', 'Enterprise', 4, 16, 500, 'Ledger', 'DBA Team', '2018-07-18T09:00:00', '2023-08-11T17:30:00'),
    ('Physical', 'CEBU', '192.0.2.22', '-', 'MSSQLSERVER', 'CRM_DB', 1433, 'cebu-sql01', 'Pre-Production', 'Monthly patching', 'Online', 'Windows', 'Windows Server 2019', 'SQL Server', '2022', 'Enterprise', 4, 16, 500, 'CRM', 'Apps Team', '2024-11-23T09:00:00', '2024-11-23T09:00:00'),
    ('Physical', 'CEBU', '192.0.2.22', '-', 'MSSQLSERVER', 'INVENTORY_DB', 1433, 'cebu-sql01', 'Old Production', '-', 'Offline', 'Windows', 'Windows Server 2019', 'SQL Server', '2022', 'Enterprise', 4, 16, 500, 'Inventory', 'Apps Team', '2022-06-09T09:00:00', '2022-06-17T17:30:00'),
    ('VM', 'CEBU', '192.0.2.23', '-', 'MSSQLSERVER', 'PAYROLL_DB', 1433, 'cebu-vsql01', 'Staging', '-', 'Online', 'Windows', 'Windows Server 2019', 'SQL Server', '2022', 'Enterprise', 8, 32, 500, 'Payroll', 'DBA Team', '2018-07-26T09:00:00', '2018-07-26T09:00:00'),
    ('VM', 'CEBU', '192.0.2.23', '-', 'MSSQLSERVER', 'CRM_DB', 1433, 'cebu-vsql01', 'Development', 'Monthly patching', 'Online', 'Windows', 'Windows Server 2019', 'SQL Server', '2022', 'Enterprise', 8, 32, 500, 'CRM', 'DBA Team', '2022-12-17T09:00:00', '2025-08-19T17:30:00'),
    ('VM', 'CEBU', '192.0.2.24', '-', 'postgresql', 'BILLING_DB', 5432, 'cebu-vpg01', 'DR', '-', 'Online', 'Linux', 'RHEL 8', 'PostgreSQL', '15', 'Community', 16, 64, 1000, 'Billing', 'DBA Team', '2022-05-10T09:00:00', '2025-10-07T17:30:00'),
    ('VM', 'CEBU', '192.0.2.24', '-', 'postgresql', 'INTRANET_DB', 5432, 'cebu-vpg01', '-', '-', 'Offline', 'Linux', 'RHEL 8', 'PostgreSQL', '15', 'Community', 16, 64, 1000, 'Intranet', 'Infra Team', '2022-09-09T09:00:00', '2025-04-14T17:30:00');
GO
