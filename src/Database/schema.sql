-- Tables of the web server database written by the database wizard (ItemsDB, TypeGroupDB,
-- CustomGroupDB, AudioDB). Load into the database that WelvarelDB names.
-- Table names are case sensitive on the server: keep them as the queries write them.

CREATE TABLE IF NOT EXISTS `items` (
  `id` INT NOT NULL,
  `linkedID` INT NULL,
  `customGroupID` INT NULL,
  `areaGroupID` INT NULL,
  `levelGroupID` INT NULL,
  `name` VARCHAR(255) NULL,
  `itemTypeID` INT NULL,
  `device` INT NULL,
  `userTypeID` INT NULL,
  `sort` INT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `itemType` (
  `id` INT NOT NULL,
  `type` INT NULL,
  `off` INT NULL,
  `on` INT NULL,
  `toggle` INT NULL,
  `valueMin` INT NULL,
  `valueMax` INT NULL,
  `minMin` INT NULL,
  `minMax` INT NULL,
  `description` VARCHAR(255) NULL,
  PRIMARY KEY (`id`)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `audio` (
  `source` VARCHAR(255) NULL,
  `preset` VARCHAR(255) NULL,
  `code` INT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `settings` (
  `property` VARCHAR(64) NOT NULL,
  `value` VARCHAR(255) NULL,
  PRIMARY KEY (`property`)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `typeGroup` (
  `id` INT NOT NULL,
  `name` VARCHAR(255) NULL,
  `available` INT NULL,
  `device` INT NULL,
  `sort` INT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `customGroup` (
  `id` INT NOT NULL,
  `typeGroupID` INT NULL,
  `name` VARCHAR(255) NULL,
  `device` INT NULL,
  `sort` INT NULL
) DEFAULT CHARSET=utf8mb4;
