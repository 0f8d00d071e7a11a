-- The update database (PostgreSQL): one row for each update package of a product.
-- version holds numeric parts joined by dots ("8.1.10"). The client compares versions part by
-- part as numbers (string_to_array(version, '.')::int[]), so 8.1.10 is newer than 8.1.9 and
-- 8.1.0 is newer than 8.1.
CREATE TABLE IF NOT EXISTS update_package
(
    id serial PRIMARY KEY,
    product text NOT NULL,
    code text NOT NULL,
    version text NOT NULL,
    file_name text NOT NULL,
    content bytea NOT NULL
);
