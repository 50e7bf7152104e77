-- Database of the students, modules and lecturers page (MariaDB): the tables and the stored
-- procedures that Lab4DataAccess calls. Each row's number is its id; the page finds a row by
-- its number.

CREATE TABLE faculties (
    id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(50) NOT NULL
);

CREATE TABLE students (
    id INT AUTO_INCREMENT PRIMARY KEY,
    fname VARCHAR(10) NOT NULL,
    lname VARCHAR(10) NOT NULL
);

CREATE TABLE lecturers (
    id INT AUTO_INCREMENT PRIMARY KEY,
    fname VARCHAR(12) NOT NULL,
    lname VARCHAR(12) NOT NULL,
    mail VARCHAR(100) NOT NULL
);

CREATE TABLE modules (
    id INT AUTO_INCREMENT PRIMARY KEY,
    code VARCHAR(10) NOT NULL,
    faculty_id INT NOT NULL,
    lecturer_id INT NOT NULL,
    FOREIGN KEY (faculty_id) REFERENCES faculties (id),
    FOREIGN KEY (lecturer_id) REFERENCES lecturers (id)
);

CREATE TABLE registrations (
    student_id INT NOT NULL,
    module_id INT NOT NULL,
    PRIMARY KEY (student_id, module_id),
    FOREIGN KEY (student_id) REFERENCES students (id),
    FOREIGN KEY (module_id) REFERENCES modules (id)
);

INSERT INTO faculties (name) VALUES ('Computing'), ('Engineering'), ('Business');
INSERT INTO students (fname, lname) VALUES ('Anna', 'Murphy'), ('Brian', 'Kelly'), ('Ciara', 'Walsh');
INSERT INTO lecturers (fname, lname, mail) VALUES ('Declan', 'Byrne', 'declan.byrne@college.ie'), ('Eileen', 'Ryan', 'eileen.ryan@college.ie');
INSERT INTO modules (code, faculty_id, lecturer_id) VALUES ('COMP101', 1, 1), ('ENG201', 2, 2), ('BUS301', 3, 1);
INSERT INTO registrations (student_id, module_id) VALUES (1, 1), (1, 2), (2, 1), (2, 3);

DELIMITER //

CREATE PROCEDURE MC_students_get_all()
BEGIN
    SELECT id AS `student num`, fname AS `first name`, lname AS `last name` FROM students ORDER BY id;
END//

CREATE PROCEDURE MC_students_add(IN first_name VARCHAR(10), IN last_name VARCHAR(10))
BEGIN
    INSERT INTO students (fname, lname) VALUES (first_name, last_name);
END//

CREATE PROCEDURE MC_students_update(IN student_num INT, IN first_name VARCHAR(10), IN last_name VARCHAR(10))
BEGIN
    UPDATE students SET fname = first_name, lname = last_name WHERE id = student_num;
END//

CREATE PROCEDURE MC_modules_get_all(IN student_num INT)
BEGIN
    SELECT m.id AS `module num`, m.code AS `module code`
    FROM registrations r JOIN modules m ON m.id = r.module_id
    WHERE r.student_id = student_num ORDER BY m.id;
END//

CREATE PROCEDURE MC_modules_get_single(IN module_num INT)
BEGIN
    SELECT CONCAT(l.fname, ' ', l.lname) AS lecturer, l.mail AS `lecturer email`, f.name AS `fc name`
    FROM modules m JOIN lecturers l ON l.id = m.lecturer_id JOIN faculties f ON f.id = m.faculty_id
    WHERE m.id = module_num;
END//

CREATE PROCEDURE MC_modules_get_name(IN student_num INT)
BEGIN
    SELECT fname AS `first name`, lname AS `last name` FROM students WHERE id = student_num;
END//

CREATE PROCEDURE MC_modules_get_students(IN module_num INT)
BEGIN
    SELECT s.id AS `student num`, CONCAT(s.fname, ' ', s.lname) AS student
    FROM registrations r JOIN students s ON s.id = r.student_id
    WHERE r.module_id = module_num ORDER BY s.id;
END//

CREATE PROCEDURE MC_module_get_all()
BEGIN
    SELECT m.id AS `module num`, m.code AS `module code`, m.lecturer_id AS `lecturer num`, m.faculty_id AS `fc num`,
        CONCAT(l.fname, ' ', l.lname) AS lecturer, f.name AS `fc name`
    FROM modules m JOIN lecturers l ON l.id = m.lecturer_id JOIN faculties f ON f.id = m.faculty_id
    ORDER BY m.id;
END//

CREATE PROCEDURE MC_module_add(IN module_code VARCHAR(10), IN faculty_num INT, IN lect_num INT)
BEGIN
    INSERT INTO modules (code, faculty_id, lecturer_id) VALUES (module_code, faculty_num, lect_num);
END//

CREATE PROCEDURE MC_module_update(IN module_num INT, IN module_code VARCHAR(10), IN faculty_num INT, IN lect_num INT)
BEGIN
    UPDATE modules SET code = module_code, faculty_id = faculty_num, lecturer_id = lect_num WHERE id = module_num;
END//

CREATE PROCEDURE MC_lecturer_get_all()
BEGIN
    SELECT id AS `lecturer num`, fname AS `lecturer first name`, lname AS `lecturer lastname`, mail AS `lecturer email`
    FROM lecturers ORDER BY id;
END//

CREATE PROCEDURE MC_lecturer_add(IN first_name VARCHAR(12), IN last_name VARCHAR(12), IN email VARCHAR(100))
BEGIN
    INSERT INTO lecturers (fname, lname, mail) VALUES (first_name, last_name, email);
END//

CREATE PROCEDURE MC_lecturer_update(IN lect_num INT, IN first_name VARCHAR(12), IN last_name VARCHAR(12), IN email VARCHAR(100))
BEGIN
    UPDATE lecturers SET fname = first_name, lname = last_name, mail = email WHERE id = lect_num;
END//

CREATE PROCEDURE MC_Faculty_get_all()
BEGIN
    SELECT id AS `fc num`, name AS `fc name` FROM faculties ORDER BY id;
END//

DELIMITER ;
