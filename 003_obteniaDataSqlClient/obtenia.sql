-- obtenia database: tables, view, well known resource types and the import procedures.

CREATE TABLE [dbo].[Language] (
	[id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[name] nvarchar(100) NOT NULL
)
GO

CREATE TABLE [dbo].[LocalizedName] (
	[id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[name] nvarchar(500) NOT NULL,
	[idLanguage] int NOT NULL REFERENCES [dbo].[Language] ([id])
)
GO

CREATE TABLE [dbo].[Category] (
	[id] int NOT NULL PRIMARY KEY,
	[idLabel] int NOT NULL REFERENCES [dbo].[LocalizedName] ([id]),
	[parentId] int NULL REFERENCES [dbo].[Category] ([id])
)
GO

CREATE TABLE [dbo].[ResourceType] (
	[id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[name] nvarchar(50) NOT NULL
)
GO

CREATE TABLE [dbo].[Resource] (
	[id] int NOT NULL PRIMARY KEY,
	[uri] nvarchar(1000) NOT NULL,
	[resourceType] int NOT NULL REFERENCES [dbo].[ResourceType] ([id])
)
GO

CREATE TABLE [dbo].[ResourcePerCategory] (
	[idCategory] int NOT NULL REFERENCES [dbo].[Category] ([id]),
	[idResource] int NOT NULL REFERENCES [dbo].[Resource] ([id]),
	PRIMARY KEY ([idCategory], [idResource])
)
GO

-- Filled by SqlBulkCopy, which maps the columns by position: keep this order.
CREATE TABLE [dbo].[Import] (
	[idRow] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[catid] int NOT NULL,
	[resourcetype] int NULL,
	[value] nvarchar(500) NULL,
	[title] nvarchar(200) NULL,
	[language] nvarchar(100) NULL,
	[idLabel] int NULL
)
GO

CREATE VIEW [dbo].[CategoryWithLocalizedName] AS
SELECT c.[id], c.[idLabel], c.[parentId], n.[name] AS [LocalizedName], n.[idLanguage], l.[name] AS [LanguageName]
FROM [dbo].[Category] c
INNER JOIN [dbo].[LocalizedName] n ON n.[id] = c.[idLabel]
INNER JOIN [dbo].[Language] l ON l.[id] = n.[idLanguage]
GO

-- The rows of the ResourceTypeList enum.
SET IDENTITY_INSERT [dbo].[ResourceType] ON;
INSERT INTO [dbo].[ResourceType] ([id], [name]) VALUES (1, N'narrow'), (2, N'altlang'), (3, N'symbolic'), (4, N'editor'), (5, N'newsgroup'), (6, N'related'), (7, N'topic');
SET IDENTITY_INSERT [dbo].[ResourceType] OFF;
GO

-- Empties the tables that an import fills, children first; ResourceType keeps its rows.
CREATE PROCEDURE [dbo].[_Import_TruncateMainTables]
AS
SET NOCOUNT ON;
TRUNCATE TABLE [dbo].[ResourcePerCategory];
DELETE FROM [dbo].[Resource];
DELETE FROM [dbo].[Category];
DELETE FROM [dbo].[LocalizedName];
DELETE FROM [dbo].[Language];
TRUNCATE TABLE [dbo].[Import];
GO

-- Turns the Import rows into the main tables.
CREATE PROCEDURE [dbo].[_Import_PostProcess]
AS
SET NOCOUNT ON;
-- Every language the altlang rows name, and English, the language of the directory itself.
INSERT INTO [dbo].[Language] ([name])
SELECT [language] FROM [dbo].[Import] WHERE LEN([language]) > 0
UNION
SELECT N'English';

-- One name per topic (its title, else its path), in the language of an altlang row that
-- points at the topic's path, else English; the name takes the topic row's idRow as id.
SET IDENTITY_INSERT [dbo].[LocalizedName] ON;
INSERT INTO [dbo].[LocalizedName] ([id], [name], [idLanguage])
SELECT t.[idRow], CASE WHEN LEN(ISNULL(t.[title], N'')) > 0 THEN t.[title] ELSE t.[value] END, l.[id]
FROM [dbo].[Import] t
LEFT JOIN (SELECT [value], MIN([language]) AS [language] FROM [dbo].[Import] WHERE [resourcetype] = 2 AND LEN([language]) > 0 GROUP BY [value]) a ON a.[value] = t.[value]
INNER JOIN [dbo].[Language] l ON l.[name] = ISNULL(a.[language], N'English')
WHERE t.[resourcetype] = 7;
SET IDENTITY_INSERT [dbo].[LocalizedName] OFF;

UPDATE [dbo].[Import] SET [idLabel] = [idRow] WHERE [resourcetype] = 7;

-- One category per topic; its parent is the topic that lists its path as a narrow row.
INSERT INTO [dbo].[Category] ([id], [idLabel], [parentId])
SELECT t.[catid], t.[idLabel], n.[catid]
FROM [dbo].[Import] t
LEFT JOIN (SELECT [value], MIN([catid]) AS [catid] FROM [dbo].[Import] WHERE [resourcetype] = 1 GROUP BY [value]) n ON n.[value] = t.[value]
WHERE t.[resourcetype] = 7;

-- One resource per distinct (value, resourcetype) of the other rows.
INSERT INTO [dbo].[Resource] ([id], [uri], [resourceType])
SELECT MIN([idRow]), [value], [resourcetype]
FROM [dbo].[Import]
WHERE [resourcetype] <> 7
GROUP BY [value], [resourcetype];

INSERT INTO [dbo].[ResourcePerCategory] ([idCategory], [idResource])
SELECT DISTINCT i.[catid], r.[id]
FROM [dbo].[Import] i
INNER JOIN [dbo].[Resource] r ON r.[uri] = i.[value] AND r.[resourceType] = i.[resourcetype]
WHERE i.[resourcetype] <> 7;
GO
